/*
 * Joins two duplex WCF sessions, contacts and SMS, into one shared log-on state for the UI, and is
 * itself the endpoint that receives both services' callbacks. LogOn opens new clients for both
 * services and starts both log-ons at once. Each answer, whether an incoming callback or a failure
 * caught when the Begin call completes, sets a per-service flag, and the caller's callback runs
 * only after both flags are set. Contact, group and send requests queue their callbacks in lists,
 * and the matching incoming service callback drains them. LogOn must run first, because it creates
 * the clients and the callback lists that the other calls use.
 */
using Informant.UI.SmsService;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace Informant.UI
{
    /// <summary>
    /// Both service clients are built around an InstanceContext on this object, so every callback
    /// declared by the two callback contracts arrives on this single instance.
    /// </summary>
    public class ApplicationContext : BindableObject, IContactServiceCallback, ISmsServiceCallback
    {
        private ContactServiceClient _contactServiceClient;
        private SmsServiceClient _smsServiceClient;
        /// <summary>
        /// Holds the pending log-on caller until both services have answered, then is set back to
        /// null.
        /// </summary>
        private Action<bool, string> _logOnCallback;
        private Action<bool> _logOffCallback;
        /// <summary>
        /// Callers waiting for results, served in arrival order; one service answer satisfies every
        /// request queued before it.
        /// </summary>
        private List<Action<IEnumerable<Contact>>> _retrieveAllContactsCallbacks;
        private List<Action<IEnumerable<Group>>> _retrieveAllGroupsCallbacks;
        private List<Action<int, int, int>> _sendSmsProgressCallbacks;
        private List<Action<bool>> _sendSmsCallbacks;
        /// <summary>
        /// Set from each service's log-on answer; LoggedOn also requires both channels to be
        /// Opened.
        /// </summary>
        private bool _isContactServiceLoggedOn;
        private bool _isSmsServiceLoggedOn;
        private string _contactServiceFailureMessage;
        private string _smsServiceFailureMessage;
        /// <summary>
        /// Set once a service has answered the current log-on or log-off; the handlers act only
        /// when both are true.
        /// </summary>
        private bool _contactServiceResponded;
        private bool _smsServiceResponded;

        /// <summary>
        /// Created on first access through Instance; the constructor is private, so Instance is the
        /// only way to get one.
        /// </summary>
        private static ApplicationContext _instance;

        public bool LoggedOn
        {
            get
            {
                bool retval = false;
                // All six conditions must hold, so if either client is null, either service
                // reports failure, or either channel leaves the Opened state, this returns false.
                if (_contactServiceClient != null && _smsServiceClient != null && _isContactServiceLoggedOn && _isSmsServiceLoggedOn && _contactServiceClient.State == CommunicationState.Opened && _smsServiceClient.State == CommunicationState.Opened)
                {
                    retval = true;
                }
                return retval;
            }
        }

        public static ApplicationContext Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ApplicationContext();
                }

                return _instance;
            }
        }

        private ApplicationContext()
        {

        }

        /// <summary>
        /// Each call builds new clients and new callback lists, which drops any requests still
        /// queued on the previous ones. The callback gets the combined result and
        /// CreateFailureMessage's text once both services have answered.
        /// </summary>
        public void LogOn(string username, string password, Action<bool, string> callback)
        {
            InitializeContactService();
            InitializeSmsService();

            // The flags and messages are reset before either Begin call, because an answer can
            // arrive on another thread as soon as BeginLogOn is sent.
            _contactServiceResponded = false;
            _smsServiceResponded = false;
            _contactServiceFailureMessage = null;
            _smsServiceFailureMessage = null;
            _logOnCallback = callback;
            _contactServiceClient.BeginLogOn(username, password, EndLogOnContactServiceCallback, null);
            _smsServiceClient.BeginLogOn(username, password, EndLogOnSmsServiceCallback, null);
        }

        /// <summary>
        /// Each service is logged off on its own. A channel that is not Opened is dropped locally
        /// without calling the service, and its side counts as logged off.
        /// </summary>
        public void LogOff(Action<bool> callback)
        {
            _contactServiceResponded = false;
            _smsServiceResponded = false;
            _logOffCallback = callback;
            if (_contactServiceClient != null && _contactServiceClient.State == CommunicationState.Opened)
            {
                _contactServiceClient.BeginLogOff(EndLogOffContactServiceCallback, null);
            }
            else
            {
                ClearContactService();
                // Marks this side as answered straight away, so if the SMS side also takes its
                // local path, the log-off callback runs before LogOff returns.
                LogOffContactServiceCallback(true);
            }
            if (_smsServiceClient != null && _smsServiceClient.State == CommunicationState.Opened)
            {
                _smsServiceClient.BeginLogOff(EndLogOffSmsServiceCallback, null);
            }
            else
            {
                ClearSmsService();
                LogOffSmsServiceCallback(true);
            }
        }

        /// <summary>
        /// Needs a prior LogOn, which creates the client and this list. Each queued callback
        /// receives the next contact list the service sends back.
        /// </summary>
        public void RetrieveContacts(Action<IEnumerable<Contact>> callback)
        {
            _retrieveAllContactsCallbacks.Add(callback);
            _contactServiceClient.RetrieveAllContactsAsync();
        }

        public void RetrieveGroups(Action<IEnumerable<Group>> callback)
        {
            _retrieveAllGroupsCallbacks.Add(callback);
            _contactServiceClient.RetrieveAllGroupsAsync();
        }

        /// <summary>
        /// The send callback is removed after the next send result, but the progress callback stays
        /// in its list until the next LogOn replaces it.
        /// </summary>
        public void SendSms(Sms sms, Action<bool> callback, Action<int, int, int> progressCallback)
        {
            _sendSmsCallbacks.Add(callback);
            _sendSmsProgressCallbacks.Add(progressCallback);
            _smsServiceClient.SendSmsAsync(sms);
        }

        private void InitializeContactService()
        {
            // Passing this object in the InstanceContext makes it the receiver of the duplex
            // callbacks on this channel.
            _contactServiceClient = new ContactServiceClient(new InstanceContext(this));
            _retrieveAllContactsCallbacks = new List<Action<IEnumerable<Contact>>>();
            _retrieveAllGroupsCallbacks = new List<Action<IEnumerable<Group>>>();
        }

        private void InitializeSmsService()
        {
            _smsServiceClient = new SmsServiceClient(new InstanceContext(this));
            _sendSmsCallbacks = new List<Action<bool>>();
            _sendSmsProgressCallbacks = new List<Action<int, int, int>>();
        }

        /// <summary>
        /// Called once log-off ends, or locally when the channel is not Opened; after this,
        /// LoggedOn is false and retrieve calls have no client to use.
        /// </summary>
        private void ClearContactService()
        {
            _contactServiceClient = null;
            _retrieveAllContactsCallbacks = null;
            _retrieveAllGroupsCallbacks = null;
        }

        private void ClearSmsService()
        {
            _smsServiceClient = null;
            _sendSmsCallbacks = null;
        }

        /// <summary>
        /// Runs after each service's answer, one answer at a time, and acts only once both have
        /// answered. The callback is cleared and the flags reset so a later answer cannot report
        /// the same log-on twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void LogOnHandler()
        {
            // The first of the two answers returns here without doing anything, and the second one
            // gets through.
            if (_contactServiceResponded && _smsServiceResponded)
            {
                if (_logOnCallback != null)
                {
                    // LoggedOn and the failure message are evaluated at this point, so they
                    // reflect both services' answers.
                    _logOnCallback.Invoke(LoggedOn, CreateFailureMessage());
                    _logOnCallback = null;
                    _contactServiceResponded = false;
                    _smsServiceResponded = false;
                }
                // Raised whenever both flags are set, whether or not a caller was waiting.
                PropertyChange("LoggedOn");
            }
        }

        /// <summary>
        /// Mirrors LogOnHandler for log-off, and reports LoggedOn as it stands when the second
        /// answer arrives.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void LogOffHandler()
        {
            if (_contactServiceResponded && _smsServiceResponded)
            {
                if (_logOffCallback != null)
                {
                    _logOffCallback.Invoke(LoggedOn);
                    _logOffCallback = null;
                    _contactServiceResponded = false;
                    _smsServiceResponded = false;
                }
            }
        }

        /// <summary>
        /// Null when logged on. If both messages are equal, including both null, that single value
        /// is returned. For example, "Denied" from contacts and null from SMS gives "Error 1:
        /// Denied", a new line, then "Error 2: " with nothing after it, because Format writes null
        /// as empty.
        /// </summary>
        private string CreateFailureMessage()
        {
            string retval = null;
            if (!LoggedOn)
            {
                if (_contactServiceFailureMessage == _smsServiceFailureMessage)
                {
                    retval = _contactServiceFailureMessage;
                }
                else
                {
                    retval = string.Format("Error 1: {0}" + Environment.NewLine + "Error 2: {1}", _contactServiceFailureMessage, _smsServiceFailureMessage);
                }
            }
            return retval;
        }

        #region IContactServiceCallback Members

        /// <summary>
        /// Reached either as the service's own callback or locally from
        /// EndLogOnContactServiceCallback when the call fails.
        /// </summary>
        public void LogOnContactServiceCallback(bool loggedOn)
        {
            _contactServiceResponded = true;
            _isContactServiceLoggedOn = loggedOn;
            LogOnHandler();
        }

        /// <summary>
        /// Passed as the AsyncCallback to BeginLogOn, so it completes the outgoing call rather than
        /// an incoming callback. A normal completion reports nothing; success arrives through
        /// LogOnContactServiceCallback. A fault, a broken connection or a timeout reports failure.
        /// </summary>
        public void EndLogOnContactServiceCallback(IAsyncResult result)
        {
            try
            {
                _contactServiceClient.EndLogOn(result);
            }
            catch (FaultException<Informant.UI.SmsService.AuthorizationFault> faultException)
            {
                // Only an authorization fault carries a message; the other two failures leave this
                // side's message null.
                _contactServiceFailureMessage = faultException.Detail.Message;
                LogOnContactServiceCallback(false);
            }
            catch (CommunicationException)
            {
                LogOnContactServiceCallback(false);
            }
            catch (TimeoutException)
            {
                LogOnContactServiceCallback(false);
            }
        }

        /// <summary>
        /// The loggedOff value is ignored; the answer only counts as this side having responded.
        /// </summary>
        public void LogOffContactServiceCallback(bool loggedOff)
        {
            _contactServiceResponded = true;
            LogOffHandler();
        }

        public void EndLogOffContactServiceCallback(IAsyncResult result)
        {
            try
            {
                _contactServiceClient.EndLogOff(result);
            }
            catch (FaultException<AuthorizationFault>)
            {
                LogOffContactServiceCallback(false);
            }
            catch (CommunicationException)
            {
                LogOffContactServiceCallback(false);
            }
            catch (TimeoutException)
            {
                LogOffContactServiceCallback(false);
            }
            // Runs after EndLogOff whether it returned normally or one of the caught exceptions
            // occurred, so the client is dropped in both cases.
            ClearContactService();
        }

        public void RetrieveAllContactsCallback(List<Contact> contacts)
        {
            // Invoke runs before RemoveAt, so a callback that throws stays at the head of the
            // queue.
            while (_retrieveAllContactsCallbacks.Count > 0)
            {
                _retrieveAllContactsCallbacks[0].Invoke(contacts);
                _retrieveAllContactsCallbacks.RemoveAt(0);
            }
        }

        public void EndRetrieveAllContactsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Works like RetrieveAllContactsCallback, but for the group queue.
        /// </summary>
        public void RetrieveAllGroupsCallback(List<Group> groups)
        {
            while (_retrieveAllGroupsCallbacks.Count > 0)
            {
                _retrieveAllGroupsCallbacks[0].Invoke(groups);
                _retrieveAllGroupsCallbacks.RemoveAt(0);
            }
        }

        public void EndRetrieveAllGroupsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ISmsServiceCallback Members

        /// <summary>
        /// The SMS side of LogOnContactServiceCallback; it sets the SMS flag and state and then
        /// lets LogOnHandler check whether both sides have answered.
        /// </summary>
        public void LogOnSmsServiceCallback(bool loggedOn)
        {
            _smsServiceResponded = true;
            _isSmsServiceLoggedOn = loggedOn;
            LogOnHandler();
        }

        public void EndLogOnSmsServiceCallback(IAsyncResult result)
        {
            try
            {
                _smsServiceClient.EndLogOn(result);
            }
            catch (FaultException<AuthorizationFault> faultException)
            {
                // Kept for CreateFailureMessage to combine with the contact side's message.
                _smsServiceFailureMessage = faultException.Detail.Message;
                LogOnSmsServiceCallback(false);
            }
            catch (CommunicationException)
            {
                LogOnSmsServiceCallback(false);
            }
            catch (TimeoutException)
            {
                LogOnSmsServiceCallback(false);
            }
        }

        public void LogOffSmsServiceCallback(bool loggedOff)
        {
            _smsServiceResponded = true;
            LogOffHandler();
        }

        /// <summary>
        /// After EndLogOff completes or fails, ClearSmsService drops the client and the send
        /// callbacks.
        /// </summary>
        public void EndLogOffSmsServiceCallback(IAsyncResult result)
        {
            try
            {
                _smsServiceClient.EndLogOff(result);
            }
            catch (FaultException<AuthorizationFault>)
            {
                LogOffSmsServiceCallback(false);
            }
            catch (CommunicationException)
            {
                LogOffSmsServiceCallback(false);
            }
            catch (TimeoutException)
            {
                LogOffSmsServiceCallback(false);
            }
            ClearSmsService();
        }

        /// <summary>
        /// The delete, mark-read and retrieve-all SMS callbacks throw NotSupportedException
        /// whenever they are called.
        /// </summary>
        public void DeleteSmsCallback(string smsId, bool deleted)
        {
            throw new NotSupportedException();
        }

        public void EndDeleteSmsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public void MarkReadSmsCallback(string smsId, bool isRead)
        {
            throw new NotSupportedException();
        }

        public void EndMarkReadSmsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public void RetrieveAllSmsCallback(List<Sms> allSms)
        {
            throw new NotSupportedException();
        }

        public void EndRetrieveAllSmsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public void SendSmsCallback(bool successful)
        {
            // A single result is handed to every send still waiting, then the queue is emptied.
            while (_sendSmsCallbacks.Count > 0)
            {
                _sendSmsCallbacks[0].Invoke(successful);
                _sendSmsCallbacks.RemoveAt(0);
            }
        }

        public void EndSendSmsCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public void SendSmsProgressCallback(int sent, int failed, int total)
        {
            // Each registered progress callback receives every report, including callbacks
            // registered for earlier sends.
            foreach (Action<int, int, int> action in _sendSmsProgressCallbacks)
            {
                action.Invoke(sent, failed, total);
            }
        }

        /// <summary>
        /// The Begin forms of the callback operations, and EndSendSmsProgressCallback below, throw
        /// NotSupportedException whenever they are called.
        /// </summary>
        public IAsyncResult BeginLogOnContactServiceCallback(bool loggedOn, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOffContactServiceCallback(bool loggedOff, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllContactsCallback(List<Contact> contacts, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllGroupsCallback(List<Group> groups, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOnSmsServiceCallback(bool loggedOn, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOffSmsServiceCallback(bool loggedOff, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginDeleteSmsCallback(string smsId, bool deleted, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginMarkReadSmsCallback(string smsId, bool isRead, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllSmsCallback(List<Sms> allSms, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginSendSmsCallback(bool successful, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginSendSmsProgressCallback(int sent, int failed, int total, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndSendSmsProgressCallback(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
