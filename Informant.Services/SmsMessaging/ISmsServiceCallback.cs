/*
 * Lists the one-way calls the service makes back to the SMS client: result flags for logon,
 * logoff, delete and mark-read, the converted message list, the final send result and running
 * send-progress counts.
 */
namespace Informant.Services.SmsMessaging
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Informant.Services.Models.SmsMessaging;

    public interface ISmsServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void LogOnSmsServiceCallback(bool loggedOn);

        [OperationContract(IsOneWay = true)]
        void LogOffSmsServiceCallback(bool loggedOff);

        [OperationContract(IsOneWay = true)]
        void DeleteSmsCallback(string smsId, bool deleted);

        [OperationContract(IsOneWay = true)]
        void MarkReadSmsCallback(string smsId, bool isRead);

        [OperationContract(IsOneWay = true)]
        void RetrieveAllSmsCallback(IEnumerable<Sms> allSms);

        [OperationContract(IsOneWay = true)]
        void SendSmsCallback(bool successful);

        /// <summary>
        /// These values come straight from the engine's progress event, unchanged.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SendSmsProgressCallback(int sent, int failed, int total);
    }
}
