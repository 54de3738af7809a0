/*
 * Describes a contact group by identifier and display name.
 */
namespace Informant.Contacts
{
    public interface IGroup
    {
        string Id { get; }

        string Name { get; }
    }
}
