using System;
using Informant.Contacts;
using Informant.SmsMessaging;
using System.Collections.Generic;

namespace Informant.Clients.DataProviders
{
    /// <summary>
    /// Define common API among SMS providers.
    /// </summary>
    public interface ISmsDataProvider
    {
        /// <summary>
        /// Asynchronously logs on.
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">password</param>
        void LogOnAsync(String username, String password);

        /// <summary>
        /// Asynchronously logs off.
        /// </summary>
        void LogOffAsync();

        /// <summary>
        /// Asynchronously deletes SMS.
        /// </summary>
        /// <param name="smsId">id of sms</param>
        void DeleteSmsAsync(string smsId);

        /// <summary>
        /// Asynchronously marks SMS as read.
        /// </summary>
        /// <param name="smsId">id of sms</param>
        void MarkReadSmsAsync(string smsId, bool isRead);

        /// <summary>
        /// Asynchronously retrieves SMS.
        /// </summary>
        void RetrieveAllSmsAsync();

        /// <summary>
        /// Asynchronously sends SMS to its recipients.
        /// </summary>
        /// <param name="sms">sms to send</param>
        void SendSmsAsync(ISms sms);

        /// <summary>
        /// Occurs after each recipient while SMS is being sent.
        /// </summary>
        event EventHandler<SendSmsProgressReportedEventArgs> SendSmsAsyncProgressReported;

        /// <summary>
        /// Occurs when sending SMS has ended.
        /// </summary>
        event EventHandler<SendSmsCompletedEventArgs> SendSmsAsyncCompleted;

        /// <summary>
        /// Occurs when SMS has been deleted.
        /// </summary>
        event EventHandler<ChangeSmsCompletedEventArgs> DeleteSmsAsyncCompleted;

        /// <summary>
        /// Occurs when SMS has been marked.
        /// </summary>
        event EventHandler<ChangeSmsCompletedEventArgs> MarkReadSmsAsyncCompleted;

        /// <summary>
        /// Occurs when SMS has been retrieved.
        /// </summary>
        event EventHandler<RetrieveAllSmsEventArgs> RetrieveAllSmsAsyncCompleted;
    }

    public partial class LogOnCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// errorMessage is stored as given and may be null.
        /// </summary>
        public LogOnCompletedEventArgs(bool succeeded, String errorMessage)
        {
            Succeeded = succeeded;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Built once and then reused. It reports failure with a null ErrorMessage, so a failed
        /// result does not always carry a message.
        /// </summary>
        public LogOnCompletedEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new LogOnCompletedEventArgs(false, null);
                }
                return _empty;
            }
        }
    }

    public partial class LogOffCompletedEventArgs : EventArgs
    {
        public LogOffCompletedEventArgs(bool succeeded)
        {
            Succeeded = succeeded;
        }

        /// <summary>
        /// Built once and then reused, and it reports that logging off did not succeed.
        /// </summary>
        public LogOffCompletedEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new LogOffCompletedEventArgs(false);
                }
                return _empty;
            }
        }
    }

    public partial class SendSmsProgressReportedEventArgs : EventArgs
    {
        /// <summary>
        /// All counts are zero, which is the value the Empty instance carries.
        /// </summary>
        public SendSmsProgressReportedEventArgs()
            : this(0, 0, 0)
        {
        }

        /// <summary>
        /// The succeeded count is stored as Sent. For example, after 3 of 5 messages have gone out
        /// and 1 has failed, the values are (3, 1, 5).
        /// </summary>
        public SendSmsProgressReportedEventArgs(int succeeded, int failed, int total)
        {
            Sent = succeeded;
            Failed = failed;
            Total = total;
        }

        public SendSmsProgressReportedEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new SendSmsProgressReportedEventArgs();
                }
                return _empty;
            }
        }
    }

    public partial class SendSmsCompletedEventArgs : EventArgs
    {
        public SendSmsCompletedEventArgs(bool succeeded)
            : this(succeeded, null)
        {
        }

        /// <summary>
        /// failedRecipients is stored as given. Through the one-argument constructor it is null, so
        /// readers cannot rely on an empty sequence when nothing failed.
        /// </summary>
        public SendSmsCompletedEventArgs(bool succeeded, IEnumerable<IPhone> failedRecipients)
        {
            Succeeded = succeeded;
            FailedRecipients = failedRecipients;
        }

        /// <summary>
        /// The cached instance reports failure and has no failed recipients.
        /// </summary>
        public SendSmsCompletedEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new SendSmsCompletedEventArgs(false);
                }
                return _empty;
            }
        }
    }

    public partial class RetrieveGroupsEventArgs : EventArgs
    {
        public RetrieveGroupsEventArgs(IEnumerable<IGroup> groups)
        {
            Groups = groups;
        }

        /// <summary>
        /// Built once and then reused. Groups is null here, so handlers must check for null before
        /// enumerating.
        /// </summary>
        public RetrieveGroupsEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new RetrieveGroupsEventArgs(null);
                }
                return _empty;
            }
        }
    }

    public partial class RetrieveContactsEventArgs : EventArgs
    {
        public RetrieveContactsEventArgs(IEnumerable<IContact> contacts)
        {
            Contacts = contacts;
        }

        /// <summary>
        /// Created on first read and then reused, so every caller gets the same instance, whose
        /// Contacts is null rather than an empty sequence.
        /// </summary>
        public static RetrieveContactsEventArgs Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new RetrieveContactsEventArgs(null);
                }
                return _empty;
            }
        }
    }
}
