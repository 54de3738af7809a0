/*
 * Lists the one-way calls the service makes back to the contact client, one for each contact
 * operation, carrying the logon or logoff flag or the converted contact and group lists.
 */
namespace Informant.Services.Contacts
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Informant.Services.Models.Contacts;

    public interface IContactServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void LogOnContactServiceCallback(bool loggedOn);

        [OperationContract(IsOneWay = true)]
        void LogOffContactServiceCallback(bool loggedOff);

        [OperationContract(IsOneWay = true)]
        void RetrieveAllContactsCallback(IEnumerable<Contact> contacts);
        
        [OperationContract(IsOneWay = true)]
        void RetrieveAllGroupsCallback(IEnumerable<Group> groups);
    }
}
