/*
 * Describes a phone by kind, number and separate extension string.
 */
namespace Informant.Contacts
{
    public interface IPhone
    {
        InformationKind Kind { get; }

        string Number { get; }

        string Extension { get; }
    }
}
