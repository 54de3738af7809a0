/*
 * Describes a contact as an identifier, first and last names, and sequences of organizations,
 * addresses, emails, phones and the groups it belongs to.
 */
using System.Collections.Generic;

namespace Informant.Contacts
{
    public interface IContact
    {
        string Id { get; }

        string FirstName { get; }

        string LastName { get; }
        
        IEnumerable<IOrganization> Organizations { get; }

        IEnumerable<IAddress> Addresses { get; }

        IEnumerable<IEmail> Emails { get; }

        IEnumerable<IPhone> Phones { get; }
        
        IEnumerable<IGroup> Groups { get; }
    }
}
