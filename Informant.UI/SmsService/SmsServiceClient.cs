namespace Informant.UI.SmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SmsServiceClient : 
            System.ServiceModel.DuplexClientBase<ISmsService>, ISmsService {
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginLogOnDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndLogOnDelegate;
        
        private System.Threading.SendOrPostCallback onLogOnCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginLogOffDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndLogOffDelegate;
        
        private System.Threading.SendOrPostCallback onLogOffCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginDeleteSmsDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndDeleteSmsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginMarkReadSmsDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndMarkReadSmsDelegate;
        
        private System.Threading.SendOrPostCallback onMarkReadSmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginRetrieveAllSmsDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndRetrieveAllSmsDelegate;
        
        private System.Threading.SendOrPostCallback onRetrieveAllSmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate onBeginSendSmsDelegate;
        
        private System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate onEndSendSmsDelegate;
        
        private System.Threading.SendOrPostCallback onSendSmsCompletedDelegate;
        
        public SmsServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SmsServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SmsServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SmsServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SmsServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOnCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOffCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSmsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MarkReadSmsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RetrieveAllSmsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendSmsCompleted;
        
        public void LogOn(string username, string password) {
            base.Channel.LogOn(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOn(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogOn(System.IAsyncResult result) {
            base.Channel.EndLogOn(result);
        }
        
        private System.IAsyncResult OnBeginLogOn(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginLogOn(username, password, callback, asyncState);
        }
        
        private object[] OnEndLogOn(System.IAsyncResult result) {
            this.EndLogOn(result);
            return null;
        }
        
        private void OnLogOnCompleted(object state) {
            if ((this.LogOnCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOnCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogOnAsync(string username, string password) {
            this.LogOnAsync(username, password, null);
        }
        
        public void LogOnAsync(string username, string password, object userState) {
            if ((this.onBeginLogOnDelegate == null)) {
                this.onBeginLogOnDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginLogOn);
            }
            if ((this.onEndLogOnDelegate == null)) {
                this.onEndLogOnDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndLogOn);
            }
            if ((this.onLogOnCompletedDelegate == null)) {
                this.onLogOnCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogOnCompleted);
            }
            base.InvokeAsync(this.onBeginLogOnDelegate, new object[] {
                        username,
                        password}, this.onEndLogOnDelegate, this.onLogOnCompletedDelegate, userState);
        }
        
        public void LogOff() {
            base.Channel.LogOff();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOff(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogOff(System.IAsyncResult result) {
            base.Channel.EndLogOff(result);
        }
        
        private System.IAsyncResult OnBeginLogOff(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginLogOff(callback, asyncState);
        }
        
        private object[] OnEndLogOff(System.IAsyncResult result) {
            this.EndLogOff(result);
            return null;
        }
        
        private void OnLogOffCompleted(object state) {
            if ((this.LogOffCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogOffAsync() {
            this.LogOffAsync(null);
        }
        
        public void LogOffAsync(object userState) {
            if ((this.onBeginLogOffDelegate == null)) {
                this.onBeginLogOffDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginLogOff);
            }
            if ((this.onEndLogOffDelegate == null)) {
                this.onEndLogOffDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndLogOff);
            }
            if ((this.onLogOffCompletedDelegate == null)) {
                this.onLogOffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogOffCompleted);
            }
            base.InvokeAsync(this.onBeginLogOffDelegate, null, this.onEndLogOffDelegate, this.onLogOffCompletedDelegate, userState);
        }
        
        public void DeleteSms(string smsId) {
            base.Channel.DeleteSms(smsId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSms(smsId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteSms(System.IAsyncResult result) {
            base.Channel.EndDeleteSms(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string smsId = ((string)(inValues[0]));
            return this.BeginDeleteSms(smsId, callback, asyncState);
        }
        
        private object[] OnEndDeleteSms(System.IAsyncResult result) {
            this.EndDeleteSms(result);
            return null;
        }
        
        private void OnDeleteSmsCompleted(object state) {
            if ((this.DeleteSmsCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteSmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSmsAsync(string smsId) {
            this.DeleteSmsAsync(smsId, null);
        }
        
        public void DeleteSmsAsync(string smsId, object userState) {
            if ((this.onBeginDeleteSmsDelegate == null)) {
                this.onBeginDeleteSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginDeleteSms);
            }
            if ((this.onEndDeleteSmsDelegate == null)) {
                this.onEndDeleteSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndDeleteSms);
            }
            if ((this.onDeleteSmsCompletedDelegate == null)) {
                this.onDeleteSmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSmsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSmsDelegate, new object[] {
                        smsId}, this.onEndDeleteSmsDelegate, this.onDeleteSmsCompletedDelegate, userState);
        }
        
        public void MarkReadSms(string smsId, bool isRead) {
            base.Channel.MarkReadSms(smsId, isRead);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkReadSms(smsId, isRead, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMarkReadSms(System.IAsyncResult result) {
            base.Channel.EndMarkReadSms(result);
        }
        
        private System.IAsyncResult OnBeginMarkReadSms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string smsId = ((string)(inValues[0]));
            bool isRead = ((bool)(inValues[1]));
            return this.BeginMarkReadSms(smsId, isRead, callback, asyncState);
        }
        
        private object[] OnEndMarkReadSms(System.IAsyncResult result) {
            this.EndMarkReadSms(result);
            return null;
        }
        
        private void OnMarkReadSmsCompleted(object state) {
            if ((this.MarkReadSmsCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkReadSmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MarkReadSmsAsync(string smsId, bool isRead) {
            this.MarkReadSmsAsync(smsId, isRead, null);
        }
        
        public void MarkReadSmsAsync(string smsId, bool isRead, object userState) {
            if ((this.onBeginMarkReadSmsDelegate == null)) {
                this.onBeginMarkReadSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginMarkReadSms);
            }
            if ((this.onEndMarkReadSmsDelegate == null)) {
                this.onEndMarkReadSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndMarkReadSms);
            }
            if ((this.onMarkReadSmsCompletedDelegate == null)) {
                this.onMarkReadSmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkReadSmsCompleted);
            }
            base.InvokeAsync(this.onBeginMarkReadSmsDelegate, new object[] {
                        smsId,
                        isRead}, this.onEndMarkReadSmsDelegate, this.onMarkReadSmsCompletedDelegate, userState);
        }
        
        public void RetrieveAllSms() {
            base.Channel.RetrieveAllSms();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllSms(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRetrieveAllSms(System.IAsyncResult result) {
            base.Channel.EndRetrieveAllSms(result);
        }
        
        private System.IAsyncResult OnBeginRetrieveAllSms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRetrieveAllSms(callback, asyncState);
        }
        
        private object[] OnEndRetrieveAllSms(System.IAsyncResult result) {
            this.EndRetrieveAllSms(result);
            return null;
        }
        
        private void OnRetrieveAllSmsCompleted(object state) {
            if ((this.RetrieveAllSmsCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveAllSmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveAllSmsAsync() {
            this.RetrieveAllSmsAsync(null);
        }
        
        public void RetrieveAllSmsAsync(object userState) {
            if ((this.onBeginRetrieveAllSmsDelegate == null)) {
                this.onBeginRetrieveAllSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginRetrieveAllSms);
            }
            if ((this.onEndRetrieveAllSmsDelegate == null)) {
                this.onEndRetrieveAllSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndRetrieveAllSms);
            }
            if ((this.onRetrieveAllSmsCompletedDelegate == null)) {
                this.onRetrieveAllSmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveAllSmsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveAllSmsDelegate, null, this.onEndRetrieveAllSmsDelegate, this.onRetrieveAllSmsCompletedDelegate, userState);
        }
        
        public void SendSms(Sms sms) {
            base.Channel.SendSms(sms);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendSms(Sms sms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendSms(sms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendSms(System.IAsyncResult result) {
            base.Channel.EndSendSms(result);
        }
        
        private System.IAsyncResult OnBeginSendSms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Sms sms = ((Sms)(inValues[0]));
            return this.BeginSendSms(sms, callback, asyncState);
        }
        
        private object[] OnEndSendSms(System.IAsyncResult result) {
            this.EndSendSms(result);
            return null;
        }
        
        private void OnSendSmsCompleted(object state) {
            if ((this.SendSmsCompleted != null)) {
                System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISmsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SendSmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendSmsAsync(Sms sms) {
            this.SendSmsAsync(sms, null);
        }
        
        public void SendSmsAsync(Sms sms, object userState) {
            if ((this.onBeginSendSmsDelegate == null)) {
                this.onBeginSendSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(this.OnBeginSendSms);
            }
            if ((this.onEndSendSmsDelegate == null)) {
                this.onEndSendSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(this.OnEndSendSms);
            }
            if ((this.onSendSmsCompletedDelegate == null)) {
                this.onSendSmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendSmsCompleted);
            }
            base.InvokeAsync(this.onBeginSendSmsDelegate, new object[] {
                        sms}, this.onEndSendSmsDelegate, this.onSendSmsCompletedDelegate, userState);
        }
    }
}
