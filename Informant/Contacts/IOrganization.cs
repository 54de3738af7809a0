/*
 * Describes an organization a contact belongs to, with kind and title.
 */
namespace Informant.Contacts
{
    public interface IOrganization
    {
        InformationKind Kind { get; }

        string Name { get; }

        string Title { get; }
    }
}
