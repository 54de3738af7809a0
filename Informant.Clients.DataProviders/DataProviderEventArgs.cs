/*
 * Event argument types for the data provider's results: log-on, log-off, send progress, send
 * completion, group and contact retrieval, and SMS change and retrieval. Every property has a
 * private setter, so subscribers can read values but not change them. ChangeSmsCompletedEventArgs
 * and RetrieveAllSmsEventArgs receive their values only through their constructors.
 */
using System;
using Informant.Contacts;
using Informant.SmsMessaging;
using System.Collections.Generic;

namespace Informant.Clients.DataProviders
{
    public partial class LogOnCompletedEventArgs
    {
        private static LogOnCompletedEventArgs _empty;

        public bool Succeeded { get; private set; }

        public String ErrorMessage { get; private set; }
    }

    public partial class LogOffCompletedEventArgs
    {
        private static LogOffCompletedEventArgs _empty;

        public bool Succeeded { get; private set; }
    }

    public partial class SendSmsProgressReportedEventArgs
    {
        private static SendSmsProgressReportedEventArgs _empty;

        public int Sent { get; private set; }

        public int Failed { get; private set; }

        public int Total { get; private set; }
    }

    public partial class SendSmsCompletedEventArgs
    {
        private static SendSmsCompletedEventArgs _empty;

        public bool Succeeded { get; private set; }

        public IEnumerable<IPhone> FailedRecipients { get; private set; }
    }

    public partial class RetrieveGroupsEventArgs
    {
        private static RetrieveGroupsEventArgs _empty;

        public IEnumerable<IGroup> Groups { get; private set; }
    }

    public partial class RetrieveContactsEventArgs
    {
        private static RetrieveContactsEventArgs _empty;

        public IEnumerable<IContact> Contacts { get; private set; }
    }

    /// <summary>
    /// Answers a delete or a mark-read: the SMS id the service echoed and whether the change
    /// succeeded.
    /// </summary>
    public class ChangeSmsCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given. A null smsId is kept, and Succeeded reports whatever
        /// flag the caller passed.
        /// </summary>
        public ChangeSmsCompletedEventArgs(string smsId, bool succeeded)
        {
            SmsId = smsId;
            Succeeded = succeeded;
        }

        public string SmsId { get; private set; }

        public bool Succeeded { get; private set; }
    }

    public class RetrieveAllSmsEventArgs : EventArgs
    {
        /// <summary>
        /// The sequence is kept as passed, not copied. For the query built in
        /// RetrieveAllSmsCallback, each enumeration of AllSms re-reads the received list.
        /// </summary>
        public RetrieveAllSmsEventArgs(IEnumerable<ISms> allSms)
        {
            AllSms = allSms;
        }

        public IEnumerable<ISms> AllSms { get; private set; }
    }
}
