/*
 * Runs a log on, log off and SMS session against two WCF duplex services, a contact service and an
 * SMS service, and turns their answers into events for the caller. The object passes itself to
 * both clients as their callback instance, so answers arrive either as service callbacks or as
 * exceptions caught in the End* methods. For log on and log off, each side's answer is recorded in
 * a per-service flag, and the matching Synchronize method raises one combined event once both
 * sides have answered. The same two flags track both the log on round and the log off round.
 * Contact, group and SMS results are passed straight on as events.
 */
namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Informant.Contacts;


    internal partial class InformantServiceContext : IContactServiceCallback, ISmsServiceCallback {
        /// <summary>
        /// Both clients are created by LogOnAsync and set to null after log off. The retrieve and
        /// send methods use them without a null check, so they need a prior LogOnAsync.
        /// </summary>
        private ContactServiceClient _contactServiceClient;
        private SmsServiceClient _smsServiceClient;
        /// <summary>
        /// Set by the log on callbacks to their result, and by the log off callbacks to the
        /// opposite of loggedOff.
        /// </summary>
        private bool _isContactServiceLoggedOn;
        private bool _isSmsServiceLoggedOn;
        /// <summary>
        /// Only an AuthorizationFault fills these; LogOnAsync resets both to null at the start of
        /// each round.
        /// </summary>
        private string _contactServiceFailureMessage;
        private string _smsServiceFailureMessage;
        /// <summary>
        /// Set when a service answers, and cleared at the start of each round and again once the
        /// combined event has been raised.
        /// </summary>
        private bool _contactServiceResponded;
        private bool _smsServiceResponded;

        public InformantServiceContext() {
        }

        public event EventHandler<LogOnCompletedEventArgs> LogOnAsyncCompleted;

        private void OnLogOnAsyncCompleted(LogOnCompletedEventArgs e) {
            // Copying the delegate to a local means a subscriber leaving on another thread between
            // the null check and the call cannot cause a null invocation; the other raisers below
            // do the same.
            var handler = this.LogOnAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<LogOffCompletedEventArgs> LogOffAsyncCompleted;

        private void OnLogOffAsyncCompleted(LogOffCompletedEventArgs e) {
            var handler = this.LogOffAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<RetrieveContactsEventArgs> RetrieveContactsAsyncCompleted;

        private void OnRetrieveContactsAsyncCompleted(RetrieveContactsEventArgs e) {
            var handler = this.RetrieveContactsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<RetrieveGroupsEventArgs> RetrieveGroupsAsyncCompleted;

        private void OnRetrieveGroupsAsyncCompleted(RetrieveGroupsEventArgs e) {
            var handler = this.RetrieveGroupsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<SendSmsProgressReportedEventArgs> SendSmsAsyncProgressReported;

        private void OnSendSmsAsyncProgressReported(SendSmsProgressReportedEventArgs e) {
            var handler = this.SendSmsAsyncProgressReported;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<SendSmsCompletedEventArgs> SendSmsAsyncCompleted;

        private void OnSendSmsAsyncCompleted(SendSmsCompletedEventArgs e) {
            var handler = this.SendSmsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// All six conditions must hold, so channel state counts too. For example, after a
        /// successful log on, a Faulted SMS channel makes this false even though both flags are
        /// still true.
        /// </summary>
        public bool LoggedOn {
            get {
                bool loggedOn = false;
                if (this._contactServiceClient != null 
                    && this._smsServiceClient != null
                    && this._isContactServiceLoggedOn
                    && this._isSmsServiceLoggedOn
                    && this._contactServiceClient.State == CommunicationState.Opened
                    && this._smsServiceClient.State == CommunicationState.Opened) {
                    loggedOn = true;
                }
                return loggedOn;
            }
        }

        public void LogOnAsync(string username, string password) {
            // Each call replaces any previous clients with new ones.
            InitializeContactService();
            InitializeSmsService();
            // The flags and messages are reset before BeginLogOn, because an answer can come back
            // on another thread as soon as the first call starts.
            this._contactServiceResponded = false;
            this._smsServiceResponded = false;
            this._contactServiceFailureMessage = null;
            this._smsServiceFailureMessage = null;
            this._contactServiceClient.BeginLogOn(username, password, new AsyncCallback(this.EndLogOnContactServiceCallback), null);
            this._smsServiceClient.BeginLogOn(username, password, new AsyncCallback(this.EndLogOnSmsServiceCallback), null);
        }

        /// <summary>
        /// A client that is missing or not Opened is dropped at once without a log off call, and
        /// its side counts as logged off.
        /// </summary>
        public void LogOffAsync() {
            // These are reset before either branch, because the else branches answer synchronously
            // and may raise LogOffAsyncCompleted before this method returns.
            this._contactServiceResponded = false;
            this._smsServiceResponded = false;
            if (this._contactServiceClient != null
                && this._contactServiceClient.State == CommunicationState.Opened) {
                this._contactServiceClient.BeginLogOff(new AsyncCallback(this.EndLogOffContactServiceCallback), null);
            } else {
                ClearContactService();
                // If neither client is Opened, both else branches run, and
                // LogOffSmsServiceCallback(true) finds both flags set and raises
                // LogOffAsyncCompleted(true) synchronously.
                LogOffContactServiceCallback(true);
            }
            if (this._smsServiceClient != null
                && this._smsServiceClient.State == CommunicationState.Opened) {
                this._smsServiceClient.BeginLogOff(new AsyncCallback(this.EndLogOffSmsServiceCallback), null);
            } else {
                ClearSmsService();
                LogOffSmsServiceCallback(true);
            }
        }

        public void RetrieveContactsAsync() {
            // RetrieveContactsAsyncCompleted is raised only from RetrieveAllContactsCallback, not
            // from this call.
            this._contactServiceClient.RetrieveAllContactsAsync();
        }

        public void RetrieveGroupsAsync() {
            this._contactServiceClient.RetrieveAllGroupsAsync();
        }

        /// <summary>
        /// Requires a prior LogOnAsync. Progress arrives through SendSmsProgressCallback, and the
        /// final result through SendSmsCallback, or a SendSmsFault through EndSendSmsCallback.
        /// </summary>
        public void SendSmsAsync(Sms sms) {
            this._smsServiceClient.BeginSendSms(sms, new AsyncCallback(this.EndSendSmsCallback), null);
        }

        private void InitializeContactService() {
            // Passing this as the InstanceContext makes this object receive the service's duplex
            // callbacks; both clients share it.
            this._contactServiceClient = new ContactServiceClient(new InstanceContext(this));
        }

        private void InitializeSmsService() {
            this._smsServiceClient = new SmsServiceClient(new InstanceContext(this));
        }

        private void ClearContactService() {
            this._contactServiceClient = null;
        }

        private void ClearSmsService() {
            this._smsServiceClient = null;
        }

        /// <summary>
        /// Raises LogOnAsyncCompleted once per round, only after both services have answered,
        /// whichever answers first. The two answers come on their own threads, so one at a time
        /// runs this; the two flags are then reset so a late or repeated answer cannot raise the
        /// event a second time for the same round.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SynchronizeLogOn() {
            if (this._contactServiceResponded && this._smsServiceResponded) {
                // Because LoggedOn is read at this moment, channel state at the time of the second
                // answer also decides success.
                OnLogOnAsyncCompleted(new LogOnCompletedEventArgs(this.LoggedOn, CreateFailureMessage()));
                this._contactServiceResponded = false;
                this._smsServiceResponded = false;
            }
        }

        /// <summary>
        /// LogOffAsyncCompleted succeeds when both services reported that they logged off.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SynchronizeLogOff() {
            if (this._contactServiceResponded && this._smsServiceResponded) {
                // Success means both logged-on flags are false; a side whose EndLogOff threw keeps
                // its flag true.
                OnLogOffAsyncCompleted(new LogOffCompletedEventArgs(!this._isContactServiceLoggedOn && !this._isSmsServiceLoggedOn));
                this._contactServiceResponded = false;
                this._smsServiceResponded = false;
            }
        }

        private string CreateFailureMessage() {
            // Returns null when logged on. When both messages are equal, including both null after
            // non-authorization failures, it returns that single value. Otherwise it returns both:
            // with contact "Denied" and SMS null, the result is "Error 1: Denied", a new line, and
            // "Error 2: " with nothing after it, since a null argument formats as empty.
            string failureMessage = null;
            if (!this.LoggedOn) {
                if (this._contactServiceFailureMessage == this._smsServiceFailureMessage) {
                    failureMessage = this._contactServiceFailureMessage;
                } else {
                    failureMessage = string.Format("Error 1: {0}" + Environment.NewLine + "Error 2: {1}", _contactServiceFailureMessage, _smsServiceFailureMessage);
                }
            }
            return failureMessage;
        }

        public void LogOnContactServiceCallback(bool loggedOn) {
            // The flag is set before SynchronizeLogOn reads it, so the second answer to arrive
            // completes the round.
            this._contactServiceResponded = true;
            this._isContactServiceLoggedOn = loggedOn;
            SynchronizeLogOn();
        }

        /// <summary>
        /// A fault, a broken connection or a timeout from EndLogOn counts as the contact service's
        /// answer with a failed log on. An AuthorizationFault also supplies the text used in the
        /// combined failure message.
        /// </summary>
        public void EndLogOnContactServiceCallback(IAsyncResult result) {
            try {
                // A successful EndLogOn records nothing here; only the three exception paths count
                // as this side's answer.
                _contactServiceClient.EndLogOn(result);
            } catch (FaultException<AuthorizationFault> ex) {
                this._contactServiceFailureMessage = ex.Detail.Message;
                LogOnContactServiceCallback(false);
            } catch (CommunicationException) {
                LogOnContactServiceCallback(false);
            } catch (TimeoutException) {
                LogOnContactServiceCallback(false);
            }
        }

        public void LogOffContactServiceCallback(bool loggedOff) {
            this._contactServiceResponded = true;
            // A false loggedOff leaves the side marked as logged on, which makes SynchronizeLogOff
            // report failure.
            this._isContactServiceLoggedOn = !loggedOff;
            SynchronizeLogOff();
        }

        public void EndLogOffContactServiceCallback(IAsyncResult result) {
            try {
                // Only the exception paths answer here. On success, the answer must come through
                // LogOffContactServiceCallback from the service.
                _contactServiceClient.EndLogOff(result);
            } catch (FaultException<AuthorizationFault>) {
                LogOffContactServiceCallback(false);
            } catch (CommunicationException) {
                LogOffContactServiceCallback(false);
            } catch (TimeoutException) {
                LogOffContactServiceCallback(false);
            }
            // Runs on success and after each caught exception, so the client is dropped after any
            // event the callback raised.
            ClearContactService();
        }

        public void RetrieveAllContactsCallback(List<Contact> contacts) {
            // OfType drops null entries while converting to IContact; a null list throws
            // ArgumentNullException.
            OnRetrieveContactsAsyncCompleted(new RetrieveContactsEventArgs(contacts.OfType<IContact>()));
        }

        public void RetrieveAllGroupsCallback(List<Group> groups) {
            // As with contacts, null entries are dropped and a null list throws.
            OnRetrieveGroupsAsyncCompleted(new RetrieveGroupsEventArgs(groups.OfType<IGroup>()));
        }

        public void LogOnSmsServiceCallback(bool loggedOn) {
            this._smsServiceResponded = true;
            this._isSmsServiceLoggedOn = loggedOn;
            SynchronizeLogOn();
        }

        /// <summary>
        /// Works like the contact-service version, writing the SMS-side failure message and flags.
        /// </summary>
        public void EndLogOnSmsServiceCallback(IAsyncResult result) {
            try {
                _smsServiceClient.EndLogOn(result);
            } catch (FaultException<AuthorizationFault> ex) {
                this._smsServiceFailureMessage = ex.Detail.Message;
                LogOnSmsServiceCallback(false);
            } catch (CommunicationException) {
                LogOnSmsServiceCallback(false);
            } catch (TimeoutException) {
                LogOnSmsServiceCallback(false);
            }
        }

        public void LogOffSmsServiceCallback(bool loggedOff) {
            this._smsServiceResponded = true;
            this._isSmsServiceLoggedOn = !loggedOff;
            SynchronizeLogOff();
        }

        /// <summary>
        /// Works like the contact-service log off, clearing the SMS client after any answer.
        /// </summary>
        public void EndLogOffSmsServiceCallback(IAsyncResult result) {
            try {
                _smsServiceClient.EndLogOff(result);
            } catch (FaultException<AuthorizationFault>) {
                LogOffSmsServiceCallback(false);
            } catch (CommunicationException) {
                LogOffSmsServiceCallback(false);
            } catch (TimeoutException) {
                LogOffSmsServiceCallback(false);
            }
            ClearSmsService();
        }

        public void SendSmsCallback(bool successful) {
            // This is the only path by which a successful send reports its result.
            OnSendSmsAsyncCompleted(new SendSmsCompletedEventArgs(successful));
        }

        public void EndSendSmsCallback(IAsyncResult result) {
            try {
                // On success nothing is raised here; the outcome comes from SendSmsCallback.
                this._smsServiceClient.EndSendSms(result);
            } catch (FaultException<SendSmsFault> ex) {
                // Rejected recipients are converted to IPhone, and any that are not IPhone are
                // dropped.
                OnSendSmsAsyncCompleted(new SendSmsCompletedEventArgs(false, ex.Detail.RejectedRecipients.OfType<IPhone>()));
            } catch (CommunicationException) {
                // Broken connections and timeouts report failure with no rejected-recipient list.
                OnSendSmsAsyncCompleted(new SendSmsCompletedEventArgs(false));
            } catch (TimeoutException) {
                OnSendSmsAsyncCompleted(new SendSmsCompletedEventArgs(false));
            }
        }

        public void SendSmsProgressCallback(int sent, int failed, int total) {
            // The three counts are passed on unchanged, with no check that sent plus failed stays
            // within total.
            OnSendSmsAsyncProgressReported(new SendSmsProgressReportedEventArgs(sent, failed, total));
        }
    }
}
