/*
 * Implements IInformantServiceDataProvider without any service. Contacts and groups come from the
 * public Contacts and Groups fields, and sends are answered from Rejected. The retrieve-contacts,
 * retrieve-groups and send methods raise their events synchronously before returning, so a test
 * must subscribe before it calls them. The remaining methods do nothing and raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Informant.Clients.DataProviders;
using Informant.Contacts;
using Informant.SmsMessaging;

namespace Informant.Tests
{
    /// <summary>
    /// Answers the view models at once with the contacts and groups it was given, for the rules
    /// that need no service.
    /// </summary>
    internal class FakeInformantServiceDataProvider : IInformantServiceDataProvider
    {
        /// <summary>
        /// Empty by default, so a retrieve with nothing set completes with an empty sequence.
        /// </summary>
        public IEnumerable<IContact> Contacts = new IContact[0];
        public IEnumerable<IGroup> Groups = new IGroup[0];
        /// <summary>
        /// Null means the send succeeds. Any list, even an empty one, makes the completion report
        /// failure with that list.
        /// </summary>
        public IEnumerable<IPhone> Rejected;

#pragma warning disable 67
        public event EventHandler<LogOnCompletedEventArgs> LogOnAsyncCompleted;
        public event EventHandler<LogOffCompletedEventArgs> LogOffAsyncCompleted;
        public event EventHandler<RetrieveContactsEventArgs> RetrieveContactsAsyncCompleted;
        public event EventHandler<RetrieveGroupsEventArgs> RetrieveGroupsAsyncCompleted;
        public event EventHandler<SendSmsProgressReportedEventArgs> SendSmsAsyncProgressReported;
        public event EventHandler<SendSmsCompletedEventArgs> SendSmsAsyncCompleted;
        public event EventHandler<ChangeSmsCompletedEventArgs> DeleteSmsAsyncCompleted;
        public event EventHandler<ChangeSmsCompletedEventArgs> MarkReadSmsAsyncCompleted;
        public event EventHandler<RetrieveAllSmsEventArgs> RetrieveAllSmsAsyncCompleted;
#pragma warning restore 67

        public void RetrieveContactsAsync()
        {
            RetrieveContactsAsyncCompleted(this, new RetrieveContactsEventArgs(Contacts));
        }

        public void RetrieveGroupsAsync()
        {
            RetrieveGroupsAsyncCompleted(this, new RetrieveGroupsEventArgs(Groups));
        }

        public void LogUserOnAsync(string username, string password) { }
        public void LogOnAsync(string username, string password) { }
        public void LogOffAsync() { }
        public void DeleteSmsAsync(string smsId) { }
        public void MarkReadSmsAsync(string smsId, bool isRead) { }
        public void RetrieveAllSmsAsync() { }

        /// <summary>
        /// Reports one progress step and the result, failed when Rejected lists phones.
        /// </summary>
        public void SendSmsAsync(ISms sms)
        {
            // failed is only the count of Rejected and is not matched against the recipients. With
            // three recipients and two rejected phones, the single report is 1 sent, 2 failed and
            // 3 total.
            int total = sms.Recipients.Count(), failed = Rejected == null ? 0 : Rejected.Count();
            SendSmsAsyncProgressReported(this, new SendSmsProgressReportedEventArgs(total - failed, failed, total));
            SendSmsAsyncCompleted(this, new SendSmsCompletedEventArgs(Rejected == null, Rejected));
        }
    }
}
