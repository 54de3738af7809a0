/*
 * Lists the kinds that tag addresses, emails, phones and organizations.
 */
namespace Informant.Contacts
{
    public enum InformationKind
    {
        Home,
        Home_Fax,
        Mobile,
        Other,
        Pager,
        Work,
        Work_Fax,
        Unknown,
        Main,
        Fax,
        Custom
    }
}
