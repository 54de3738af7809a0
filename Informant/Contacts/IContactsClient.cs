/*
 * Declares retrieval of all contacts and all groups as enumerable sequences.
 */
using System.Collections.Generic;

namespace Informant.Contacts
{
    public interface IContactsClient
    {
        IEnumerable<IContact> RetrieveAllContacts();
        IEnumerable<IGroup> RetrieveAllGroups();
    }
}
