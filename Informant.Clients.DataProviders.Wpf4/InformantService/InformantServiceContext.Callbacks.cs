/*
 * Forwards SMS requests to the SMS service client in _smsServiceClient and turns the service's
 * replies into events. Each request method returns at once. The service later calls the matching
 * Callback method, which wraps its arguments in event args and raises the matching AsyncCompleted
 * event through an On method. Subscribers see a result only after both the request and the
 * service's callback. The Begin and End forms of the callbacks are not on that path.
 */
namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Informant.SmsMessaging;


    internal partial class InformantServiceContext {

        public event EventHandler<ChangeSmsCompletedEventArgs> DeleteSmsAsyncCompleted;

        /// <summary>
        /// The delegate is copied first, so an unsubscribe between the null check and the call
        /// cannot leave a null handler to invoke. With no subscribers, the result is dropped.
        /// </summary>
        private void OnDeleteSmsAsyncCompleted(ChangeSmsCompletedEventArgs e) {
            var handler = this.DeleteSmsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<ChangeSmsCompletedEventArgs> MarkReadSmsAsyncCompleted;

        private void OnMarkReadSmsAsyncCompleted(ChangeSmsCompletedEventArgs e) {
            var handler = this.MarkReadSmsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        public event EventHandler<RetrieveAllSmsEventArgs> RetrieveAllSmsAsyncCompleted;

        private void OnRetrieveAllSmsAsyncCompleted(RetrieveAllSmsEventArgs e) {
            var handler = this.RetrieveAllSmsAsyncCompleted;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Requires a prior LogOnAsync. The result arrives through DeleteSmsCallback.
        /// </summary>
        public void DeleteSmsAsync(string smsId) {
            this._smsServiceClient.DeleteSmsAsync(smsId);
        }

        /// <summary>
        /// The outcome arrives later through MarkReadSmsCallback and the MarkReadSmsAsyncCompleted
        /// event.
        /// </summary>
        public void MarkReadSmsAsync(string smsId, bool isRead) {
            this._smsServiceClient.MarkReadSmsAsync(smsId, isRead);
        }

        /// <summary>
        /// The messages arrive later through RetrieveAllSmsCallback and the
        /// RetrieveAllSmsAsyncCompleted event.
        /// </summary>
        public void RetrieveAllSmsAsync() {
            this._smsServiceClient.RetrieveAllSmsAsync();
        }

        /// <summary>
        /// The service's deleted flag becomes Succeeded, paired with the id the service echoed.
        /// </summary>
        public void DeleteSmsCallback(string smsId, bool deleted) {
            OnDeleteSmsAsyncCompleted(new ChangeSmsCompletedEventArgs(smsId, deleted));
        }

        /// <summary>
        /// The isRead value the service sends back is what subscribers see as Succeeded.
        /// </summary>
        public void MarkReadSmsCallback(string smsId, bool isRead) {
            OnMarkReadSmsAsyncCompleted(new ChangeSmsCompletedEventArgs(smsId, isRead));
        }

        /// <summary>
        /// OfType is lazy: the event args hold a query over allSms that runs on each enumeration
        /// and skips null entries. A null list throws ArgumentNullException here, before any event
        /// is raised.
        /// </summary>
        public void RetrieveAllSmsCallback(List<Sms> allSms) {
            OnRetrieveAllSmsAsyncCompleted(new RetrieveAllSmsEventArgs(allSms.OfType<ISms>()));
        }

        // The asynchronous forms of the incoming callbacks are not used; the End members not
        // already serving as AsyncCallback of an outgoing call throw, as the Begin members do.

        public void EndRetrieveAllContactsCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        public void EndRetrieveAllGroupsCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        public void EndDeleteSmsCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        public void EndMarkReadSmsCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        public void EndRetrieveAllSmsCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        public void EndSendSmsProgressCallback(IAsyncResult result) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like the End members, these Begin forms throw NotSupportedException before touching any
        /// argument, so no callback or state passed in is invoked by them.
        /// </summary>
        public IAsyncResult BeginLogOnContactServiceCallback(bool loggedOn, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOffContactServiceCallback(bool loggedOff, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllContactsCallback(List<Contact> contacts, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllGroupsCallback(List<Group> groups, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOnSmsServiceCallback(bool loggedOn, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginLogOffSmsServiceCallback(bool loggedOff, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginDeleteSmsCallback(string smsId, bool deleted, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginMarkReadSmsCallback(string smsId, bool isRead, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginRetrieveAllSmsCallback(List<Sms> allSms, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginSendSmsCallback(bool successful, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginSendSmsProgressCallback(int sent, int failed, int total, AsyncCallback callback, object asyncState) {
            throw new NotSupportedException();
        }
    }
}
