/*
 * Declares the contact operations for a session-based duplex service. LogOn opens the session and
 * LogOff ends it. No operation returns a value: each result goes back through the paired callback
 * contract, and authorization failures arrive as AuthorizationFaults.
 */
namespace Informant.Services.Contacts
{
    using System.ServiceModel;
    using Informant.Services.Faults;
    using Informant.Services.Models.Contacts;

    [ServiceContract(Namespace = "http://Informant.Services.Contacts/2010/04",
    SessionMode = SessionMode.Required,
    CallbackContract = typeof(IContactServiceCallback))]
    public interface IContactService
    {
        [OperationContract(Name = "LogOn")]
        [FaultContract(typeof(AuthorizationFault))]
        void LogOnContactService(string username, string password);

        [OperationContract(Name = "LogOff", IsInitiating = false, IsTerminating = true)]
        [FaultContract(typeof(AuthorizationFault))]
        void LogOffContactService();

        /// <summary>
        /// This is non-initiating, so WCF refuses the call until LogOn has started the session.
        /// </summary>
        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(AuthorizationFault))]
        void RetrieveAllContacts();
        
        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(AuthorizationFault))]
        void RetrieveAllGroups();
    }
}
