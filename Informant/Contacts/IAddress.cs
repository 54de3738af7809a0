/*
 * Describes a postal address as its kind plus unparsed text.
 */
namespace Informant.Contacts
{
    public interface IAddress
    {
        InformationKind Kind { get; }

        string RawAddress { get; }
    }
}
