/*
 * Declares SMS operations keyed by message id (delete, set read state, list and send), and reports
 * sending progress through an event.
 */
using System;
using System.Collections.Generic;

using Informant;
using Informant.SmsMessaging;

namespace Informant.SmsMessaging
{
    public interface ISmsClient
    {
        bool DeleteSms(string smsId);
        bool MarkReadSms(string smsId, bool isRead);
        IEnumerable<ISms> RetrieveAllSms();
        bool SendSms(ISms sms);

        event EventHandler<SendSmsProgressEventArgs> SendSmsProgressUpdated;
    }
}
