namespace Informant.UI.SmsService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ContactServiceClient : System.ServiceModel.DuplexClientBase<IContactService>, IContactService {
        
        private System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate onBeginLogOnDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate onEndLogOnDelegate;
        
        private System.Threading.SendOrPostCallback onLogOnCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate onBeginLogOffDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate onEndLogOffDelegate;
        
        private System.Threading.SendOrPostCallback onLogOffCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate onBeginRetrieveAllContactsDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate onEndRetrieveAllContactsDelegate;
        
        private System.Threading.SendOrPostCallback onRetrieveAllContactsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate onBeginRetrieveAllGroupsDelegate;
        
        private System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate onEndRetrieveAllGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onRetrieveAllGroupsCompletedDelegate;
        
        /// <remarks/>
        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        /// <remarks/>
        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOnCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOffCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RetrieveAllContactsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RetrieveAllGroupsCompleted;
        
        /// <remarks/>
        public void LogOn(string username, string password) {
            base.Channel.LogOn(username, password);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOn(username, password, callback, asyncState);
        }
        
        /// <remarks/>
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
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOnCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogOnAsync(string username, string password) {
            this.LogOnAsync(username, password, null);
        }
        
        /// <remarks/>
        public void LogOnAsync(string username, string password, object userState) {
            if ((this.onBeginLogOnDelegate == null)) {
                this.onBeginLogOnDelegate = new System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate(this.OnBeginLogOn);
            }
            if ((this.onEndLogOnDelegate == null)) {
                this.onEndLogOnDelegate = new System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate(this.OnEndLogOn);
            }
            if ((this.onLogOnCompletedDelegate == null)) {
                this.onLogOnCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogOnCompleted);
            }
            base.InvokeAsync(this.onBeginLogOnDelegate, new object[] {
                        username,
                        password}, this.onEndLogOnDelegate, this.onLogOnCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void LogOff() {
            base.Channel.LogOff();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOff(callback, asyncState);
        }
        
        /// <remarks/>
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
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogOffAsync() {
            this.LogOffAsync(null);
        }
        
        /// <remarks/>
        public void LogOffAsync(object userState) {
            if ((this.onBeginLogOffDelegate == null)) {
                this.onBeginLogOffDelegate = new System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate(this.OnBeginLogOff);
            }
            if ((this.onEndLogOffDelegate == null)) {
                this.onEndLogOffDelegate = new System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate(this.OnEndLogOff);
            }
            if ((this.onLogOffCompletedDelegate == null)) {
                this.onLogOffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogOffCompleted);
            }
            base.InvokeAsync(this.onBeginLogOffDelegate, null, this.onEndLogOffDelegate, this.onLogOffCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void RetrieveAllContacts() {
            base.Channel.RetrieveAllContacts();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllContacts(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRetrieveAllContacts(System.IAsyncResult result) {
            base.Channel.EndRetrieveAllContacts(result);
        }
        
        private System.IAsyncResult OnBeginRetrieveAllContacts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRetrieveAllContacts(callback, asyncState);
        }
        
        private object[] OnEndRetrieveAllContacts(System.IAsyncResult result) {
            this.EndRetrieveAllContacts(result);
            return null;
        }
        
        private void OnRetrieveAllContactsCompleted(object state) {
            if ((this.RetrieveAllContactsCompleted != null)) {
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveAllContactsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RetrieveAllContactsAsync() {
            this.RetrieveAllContactsAsync(null);
        }
        
        /// <remarks/>
        public void RetrieveAllContactsAsync(object userState) {
            if ((this.onBeginRetrieveAllContactsDelegate == null)) {
                this.onBeginRetrieveAllContactsDelegate = new System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate(this.OnBeginRetrieveAllContacts);
            }
            if ((this.onEndRetrieveAllContactsDelegate == null)) {
                this.onEndRetrieveAllContactsDelegate = new System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate(this.OnEndRetrieveAllContacts);
            }
            if ((this.onRetrieveAllContactsCompletedDelegate == null)) {
                this.onRetrieveAllContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveAllContactsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveAllContactsDelegate, null, this.onEndRetrieveAllContactsDelegate, this.onRetrieveAllContactsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void RetrieveAllGroups() {
            base.Channel.RetrieveAllGroups();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllGroups(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRetrieveAllGroups(System.IAsyncResult result) {
            base.Channel.EndRetrieveAllGroups(result);
        }
        
        private System.IAsyncResult OnBeginRetrieveAllGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRetrieveAllGroups(callback, asyncState);
        }
        
        private object[] OnEndRetrieveAllGroups(System.IAsyncResult result) {
            this.EndRetrieveAllGroups(result);
            return null;
        }
        
        private void OnRetrieveAllGroupsCompleted(object state) {
            if ((this.RetrieveAllGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveAllGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RetrieveAllGroupsAsync() {
            this.RetrieveAllGroupsAsync(null);
        }
        
        /// <remarks/>
        public void RetrieveAllGroupsAsync(object userState) {
            if ((this.onBeginRetrieveAllGroupsDelegate == null)) {
                this.onBeginRetrieveAllGroupsDelegate = new System.ServiceModel.ClientBase<IContactService>.BeginOperationDelegate(this.OnBeginRetrieveAllGroups);
            }
            if ((this.onEndRetrieveAllGroupsDelegate == null)) {
                this.onEndRetrieveAllGroupsDelegate = new System.ServiceModel.ClientBase<IContactService>.EndOperationDelegate(this.OnEndRetrieveAllGroups);
            }
            if ((this.onRetrieveAllGroupsCompletedDelegate == null)) {
                this.onRetrieveAllGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveAllGroupsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveAllGroupsDelegate, null, this.onEndRetrieveAllGroupsDelegate, this.onRetrieveAllGroupsCompletedDelegate, userState);
        }
    }
}
