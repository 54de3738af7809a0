/*
 * Describes an email address together with its kind.
 */
namespace Informant.Contacts
{
    public interface IEmail
    {
        InformationKind Kind { get; }

        string Address { get; }
    }
}
