/*
 * Declares the SMS operations for a session-based duplex service. LogOn opens the session, delete,
 * mark-read, retrieve and send run inside it, and LogOff closes it. Results come back through the
 * paired one-way callback contract rather than return values. Every operation may raise an
 * AuthorizationFault, and SendSms may also raise a SendSmsFault listing refused recipients.
 */
namespace Informant.Services.SmsMessaging
{
    using System.ServiceModel;
    using Faults;
    using Informant.Services.Models.SmsMessaging;

    [ServiceContract(Namespace = "http://Informant.Services.SmsMessaging/2010/04",
    SessionMode = SessionMode.Required,
    CallbackContract = typeof(ISmsServiceCallback))]
    public interface ISmsService
    {
        [OperationContract(Name = "LogOn")]
        [FaultContract(typeof(AuthorizationFault))]
        void LogOnSmsService(string username, string password);

        [OperationContract(Name = "LogOff", IsInitiating = false, IsTerminating = true)]
        [FaultContract(typeof(AuthorizationFault))]
        void LogOffSmsService();

        /// <summary>
        /// This is non-initiating, so WCF rejects the call before LogOn has opened the session.
        /// </summary>
        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(AuthorizationFault))]
        void DeleteSms(string smsId);

        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(AuthorizationFault))]
        void MarkReadSms(string smsId, bool isRead);

        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(AuthorizationFault))]
        void RetrieveAllSms();

        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(SendSmsFault))]
        [FaultContract(typeof(AuthorizationFault))]
        void SendSms(Sms sms);
    }
}
