namespace Informant.Clients.DataProviders.Wpf4.InformantService
{
    using System;
    using System.ServiceModel;

    using Informant.Contacts;
    using Informant.SmsMessaging;

    /// <summary>
    /// This class forwards each completion from the shared service context to its own events, with
    /// this provider as the sender. Operations start asynchronously, and results arrive only
    /// through these events.
    /// </summary>
    public class InformantServiceDataProvider : IInformantServiceDataProvider, IContactsDataProvider, ISmsDataProvider
    {
        /// <summary>
        /// The context is static, so every instance of this provider shares one service context and
        /// the same event sources on it.
        /// </summary>
        private static readonly InformantServiceContext Context = new InformantServiceContext();

        #region IInformantServiceDataProvider Members

        /// <summary>
        /// Occurs when [log on completed].
        /// </summary>
        public event EventHandler<LogOnCompletedEventArgs> LogOnAsyncCompleted;

        /// <summary>
        /// Called when [log on async completed].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.LogOnCompletedEventArgs"/> instance containing the event data.</param>
        private void OnLogOnAsyncCompleted(LogOnCompletedEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            EventHandler<LogOnCompletedEventArgs> handler = LogOnAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [log off completed].
        /// </summary>
        public event EventHandler<LogOffCompletedEventArgs> LogOffAsyncCompleted;

        /// <summary>
        /// Called when [log off async completed].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.LogOffCompletedEventArgs"/> instance containing the event data.</param>
        private void OnLogOffAsyncCompleted(LogOffCompletedEventArgs e)
        {
            EventHandler<LogOffCompletedEventArgs> handler = LogOffAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [retrieve contacts completed].
        /// </summary>
        public event EventHandler<RetrieveContactsEventArgs> RetrieveContactsAsyncCompleted;

        /// <summary>
        /// Called when [retrieve contacts async completed].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.RetrieveContactsEventArgs"/> instance containing the event data.</param>
        private void OnRetrieveContactsAsyncCompleted(RetrieveContactsEventArgs e)
        {
            EventHandler<RetrieveContactsEventArgs> handler = RetrieveContactsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [retrieve groups completed].
        /// </summary>
        public event EventHandler<RetrieveGroupsEventArgs> RetrieveGroupsAsyncCompleted;

        /// <summary>
        /// Called when [retrieve groups async completed].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.RetrieveGroupsEventArgs"/> instance containing the event data.</param>
        private void OnRetrieveGroupsAsyncCompleted(RetrieveGroupsEventArgs e)
        {
            EventHandler<RetrieveGroupsEventArgs> handler = RetrieveGroupsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [send SMS progress reported].
        /// </summary>
        public event EventHandler<SendSmsProgressReportedEventArgs> SendSmsAsyncProgressReported;

        /// <summary>
        /// Called when [send SMS async progress reported].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.SendSmsProgressReportedEventArgs"/> instance containing the event data.</param>
        private void OnSendSmsAsyncProgressReported(SendSmsProgressReportedEventArgs e)
        {
            EventHandler<SendSmsProgressReportedEventArgs> handler = SendSmsAsyncProgressReported;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [send SMS completed].
        /// </summary>
        public event EventHandler<SendSmsCompletedEventArgs> SendSmsAsyncCompleted;

        /// <summary>
        /// Called when [send SMS async completed].
        /// </summary>
        /// <param name="e">The <see cref="Informant.Clients.DataProviders.Wpf4.InformantService.SendSmsCompletedEventArgs"/> instance containing the event data.</param>
        private void OnSendSmsAsyncCompleted(SendSmsCompletedEventArgs e)
        {
            EventHandler<SendSmsCompletedEventArgs> handler = SendSmsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Logs the user on.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        public void LogUserOnAsync(string username, string password)
        {
            // The handler is attached before the call starts, so a completion raised during or
            // right after LogOnAsync still reaches this provider.
            Context.LogOnAsyncCompleted -= this.ContextLogOnAsyncCompletedHandler;
            Context.LogOnAsyncCompleted += this.ContextLogOnAsyncCompletedHandler;
            Context.LogOnAsync(username, password);
        }

        /// <summary>
        /// Logs the user off.
        /// </summary>
        public void LogUserOffAsync()
        {
            // The handler is attached before the call starts, so the log-off completion is not
            // missed.
            Context.LogOffAsyncCompleted -= this.ContextLogOffAsyncCompletedHandler;
            Context.LogOffAsyncCompleted += this.ContextLogOffAsyncCompletedHandler;
            Context.LogOffAsync();
        }

        /// <summary>
        /// Sends SMS.
        /// </summary>
        /// <param name="sms">The SMS.</param>
        public void SendSmsAsync(ISms sms)
        {
            // Only the concrete Sms type can be passed to the service context, so other ISms
            // implementations are not sent.
            var smsImplementation = sms as Sms;
            if (smsImplementation != null)
            {
                // Both handlers are attached before sending, so the first progress report and the
                // completion both reach this provider.
                Context.SendSmsAsyncCompleted -= this.ContextSendSmsAsyncCompletedHandler;
                Context.SendSmsAsyncCompleted += this.ContextSendSmsAsyncCompletedHandler;
                Context.SendSmsAsyncProgressReported -= this.ContextSendSmsAsyncProgressReportedHandler;
                Context.SendSmsAsyncProgressReported += this.ContextSendSmsAsyncProgressReportedHandler;
                Context.SendSmsAsync(smsImplementation);
            }
            else
            {
                // When the message is not an Sms, nothing is sent and completion is reported at
                // once on the caller's thread, with false and null arguments.
                this.OnSendSmsAsyncCompleted(
                    new SendSmsCompletedEventArgs(false, null));
            }
        }

        /// <summary>
        /// Retrieves the contacts.
        /// </summary>
        public void RetrieveContactsAsync()
        {
            // The handler is attached before the request starts, so the completion is not missed.
            Context.RetrieveContactsAsyncCompleted -= this.ContextRetrieveContactsAsyncCompletedHandler;
            Context.RetrieveContactsAsyncCompleted += this.ContextRetrieveContactsAsyncCompletedHandler;
            Context.RetrieveContactsAsync();
        }

        /// <summary>
        /// Retrieves the groups.
        /// </summary>
        public void RetrieveGroupsAsync()
        {
            // The handler is attached before the request starts, so the completion is not missed.
            Context.RetrieveGroupsAsyncCompleted -= this.ContextRetrieveGroupsAsyncCompletedHandler;
            Context.RetrieveGroupsAsyncCompleted += this.ContextRetrieveGroupsAsyncCompletedHandler;
            Context.RetrieveGroupsAsync();
        }

        /// <summary>
        /// Occurs when [delete SMS completed].
        /// </summary>
        public event EventHandler<ChangeSmsCompletedEventArgs> DeleteSmsAsyncCompleted;

        private void OnDeleteSmsAsyncCompleted(ChangeSmsCompletedEventArgs e)
        {
            EventHandler<ChangeSmsCompletedEventArgs> handler = DeleteSmsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [mark read SMS completed].
        /// </summary>
        public event EventHandler<ChangeSmsCompletedEventArgs> MarkReadSmsAsyncCompleted;

        private void OnMarkReadSmsAsyncCompleted(ChangeSmsCompletedEventArgs e)
        {
            EventHandler<ChangeSmsCompletedEventArgs> handler = MarkReadSmsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [retrieve all SMS completed].
        /// </summary>
        public event EventHandler<RetrieveAllSmsEventArgs> RetrieveAllSmsAsyncCompleted;

        private void OnRetrieveAllSmsAsyncCompleted(RetrieveAllSmsEventArgs e)
        {
            EventHandler<RetrieveAllSmsEventArgs> handler = RetrieveAllSmsAsyncCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Deletes the SMS.
        /// </summary>
        /// <param name="smsId">The SMS id.</param>
        public void DeleteSmsAsync(string smsId)
        {
            Context.DeleteSmsAsyncCompleted -= this.ContextDeleteSmsAsyncCompletedHandler;
            Context.DeleteSmsAsyncCompleted += this.ContextDeleteSmsAsyncCompletedHandler;
            Context.DeleteSmsAsync(smsId);
        }

        /// <summary>
        /// Marks the SMS read or unread.
        /// </summary>
        /// <param name="smsId">The SMS id.</param>
        /// <param name="isRead">The read state to set.</param>
        public void MarkReadSmsAsync(string smsId, bool isRead)
        {
            Context.MarkReadSmsAsyncCompleted -= this.ContextMarkReadSmsAsyncCompletedHandler;
            Context.MarkReadSmsAsyncCompleted += this.ContextMarkReadSmsAsyncCompletedHandler;
            Context.MarkReadSmsAsync(smsId, isRead);
        }

        /// <summary>
        /// Retrieves all SMS.
        /// </summary>
        public void RetrieveAllSmsAsync()
        {
            Context.RetrieveAllSmsAsyncCompleted -= this.ContextRetrieveAllSmsAsyncCompletedHandler;
            Context.RetrieveAllSmsAsyncCompleted += this.ContextRetrieveAllSmsAsyncCompletedHandler;
            Context.RetrieveAllSmsAsync();
        }

        #endregion

        #region IContactsProvider Members

        /// <summary>
        /// IContactsDataProvider and ISmsDataProvider both declare LogOnAsync and LogOffAsync.
        /// These explicit implementations route both interfaces to the same public methods, so
        /// either interface signs in to the one shared context.
        /// </summary>
        void IContactsDataProvider.LogOnAsync(string username, string password)
        {
            this.LogUserOnAsync(username, password);
        }

        /// <summary>
        /// Logging off through either interface ends the same shared session.
        /// </summary>
        void ISmsDataProvider.LogOffAsync()
        {
            this.LogUserOffAsync();
        }

        void IContactsDataProvider.LogOffAsync()
        {
            this.LogUserOffAsync();
        }

        void ISmsDataProvider.LogOnAsync(string username, string password)
        {
            this.LogUserOnAsync(username, password);
        }

        #endregion

        #region Context event handlerse

        /// <summary>
        /// The event arguments are passed on unchanged, and only the sender changes from the
        /// context to this provider.
        /// </summary>
        private void ContextLogOnAsyncCompletedHandler(object sender, LogOnCompletedEventArgs e)
        {
            this.OnLogOnAsyncCompleted(e);
        }

        private void ContextLogOffAsyncCompletedHandler(object sender, LogOffCompletedEventArgs e)
        {
            this.OnLogOffAsyncCompleted(e);
        }

        private void ContextSendSmsAsyncCompletedHandler(object sender, SendSmsCompletedEventArgs e)
        {
            this.OnSendSmsAsyncCompleted(e);
        }

        /// <summary>
        /// Progress reports are forwarded as they arrive and can come before SendSmsAsyncCompleted
        /// is raised.
        /// </summary>
        private void ContextSendSmsAsyncProgressReportedHandler(object sender, SendSmsProgressReportedEventArgs e)
        {
            this.OnSendSmsAsyncProgressReported(e);
        }

        private void ContextRetrieveContactsAsyncCompletedHandler(object sender, RetrieveContactsEventArgs e)
        {
            this.OnRetrieveContactsAsyncCompleted(e);
        }

        private void ContextRetrieveGroupsAsyncCompletedHandler(object sender, RetrieveGroupsEventArgs e)
        {
            this.OnRetrieveGroupsAsyncCompleted(e);
        }

        private void ContextDeleteSmsAsyncCompletedHandler(object sender, ChangeSmsCompletedEventArgs e)
        {
            this.OnDeleteSmsAsyncCompleted(e);
        }

        private void ContextMarkReadSmsAsyncCompletedHandler(object sender, ChangeSmsCompletedEventArgs e)
        {
            this.OnMarkReadSmsAsyncCompleted(e);
        }

        private void ContextRetrieveAllSmsAsyncCompletedHandler(object sender, RetrieveAllSmsEventArgs e)
        {
            this.OnRetrieveAllSmsAsyncCompleted(e);
        }

        #endregion
    }
}
