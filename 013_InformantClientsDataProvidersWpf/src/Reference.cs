namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Sms", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.SmsMessagin" +
        "g")]
    public class Sms : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Informant.SmsMessaging.ISms {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Message> ServiceModelMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Phone> ServiceModelRecipientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Informant.Clients.DataProviders.Wpf4.InformantService.Phone ServiceModelSenderField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRead {
            get {
                return this.IsReadField;
            }
            set {
                if ((this.IsReadField.Equals(value) != true)) {
                    this.IsReadField = value;
                    this.RaisePropertyChanged("IsRead");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Message> ServiceModelMessages {
            get {
                return this.ServiceModelMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceModelMessagesField, value) != true)) {
                    this.ServiceModelMessagesField = value;
                    this.RaisePropertyChanged("ServiceModelMessages");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Phone> ServiceModelRecipients {
            get {
                return this.ServiceModelRecipientsField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceModelRecipientsField, value) != true)) {
                    this.ServiceModelRecipientsField = value;
                    this.RaisePropertyChanged("ServiceModelRecipients");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Informant.Clients.DataProviders.Wpf4.InformantService.Phone ServiceModelSender {
            get {
                return this.ServiceModelSenderField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceModelSenderField, value) != true)) {
                    this.ServiceModelSenderField = value;
                    this.RaisePropertyChanged("ServiceModelSender");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent3 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent2 = PropertyChangedEvent3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEvent2, value)));
                    PropertyChangedEvent3 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEvent4, PropertyChangedEvent2);
                }
                    while ((PropertyChangedEvent3 != PropertyChangedEvent2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent3 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent2 = PropertyChangedEvent3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEvent2, value)));
                    PropertyChangedEvent3 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEvent4, PropertyChangedEvent2);
                }
                    while ((PropertyChangedEvent3 != PropertyChangedEvent2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public System.Collections.Generic.IEnumerable<Informant.SmsMessaging.IMessage> Messages {
            get {
                return System.Linq.Enumerable.OfType<Informant.SmsMessaging.IMessage>(this.ServiceModelMessages);
            }
            set {
                System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Message> list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Informant.Clients.DataProviders.Wpf4.InformantService.Message>(value));
                if ((object.ReferenceEquals(this.ServiceModelMessages, list) != true)) {
                    this.ServiceModelMessages = list;
                    this.RaisePropertyChanged("Messages");
                }
            }
        }
        
        public System.Collections.Generic.IEnumerable<Informant.Contacts.IPhone> Recipients {
            get {
                return System.Linq.Enumerable.OfType<Informant.Contacts.IPhone>(this.ServiceModelRecipients);
            }
            set {
                System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Phone> list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Informant.Clients.DataProviders.Wpf4.InformantService.Phone>(value));
                if ((object.ReferenceEquals(this.ServiceModelRecipients, list) != true)) {
                    this.ServiceModelRecipients = list;
                    this.RaisePropertyChanged("Recipients");
                }
            }
        }
        
        public Informant.Contacts.IPhone Sender {
            get {
                return this.ServiceModelSender;
            }
            set {
                Informant.Clients.DataProviders.Wpf4.InformantService.Phone phone = value as Informant.Clients.DataProviders.Wpf4.InformantService.Phone;
                if (((phone != null) 
                            && (object.ReferenceEquals(this.ServiceModelSender, phone) != true))) {
                    this.ServiceModelSender = phone;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendSmsFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
    public class SendSmsFault : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Phone> RejectedRecipientsField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Phone> RejectedRecipients {
            get {
                return this.RejectedRecipientsField;
            }
            set {
                if ((object.ReferenceEquals(this.RejectedRecipientsField, value) != true)) {
                    this.RejectedRecipientsField = value;
                    this.RaisePropertyChanged("RejectedRecipients");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent3 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent2 = PropertyChangedEvent3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEvent2, value)));
                    PropertyChangedEvent3 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEvent4, PropertyChangedEvent2);
                }
                    while ((PropertyChangedEvent3 != PropertyChangedEvent2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent3 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent2 = PropertyChangedEvent3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEvent2, value)));
                    PropertyChangedEvent3 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEvent4, PropertyChangedEvent2);
                }
                    while ((PropertyChangedEvent3 != PropertyChangedEvent2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.DataContractFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="InformantService.IContactService", CallbackContract=typeof(Informant.Clients.DataProviders.Wpf4.InformantService.IContactServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IContactService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsInitiating=true)]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, IsInitiating=true)]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsTerminating=true)]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, IsTerminating=true)]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RetrieveAllContacts();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true)]
        System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RetrieveAllGroups();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true)]
        System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroups(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IContactServiceCallback {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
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
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOnCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogOffCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RetrieveAllContactsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RetrieveAllGroupsCompleted;

        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }

        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }

        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public ContactServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }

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
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOnCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogOnAsync(string username, string password) {
            this.LogOnAsync(username, password, null);
        }
        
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
                System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IContactService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogOffAsync() {
            this.LogOffAsync(null);
        }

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
        
        public void RetrieveAllContacts() {
            base.Channel.RetrieveAllContacts();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllContacts(callback, asyncState);
        }
        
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
        
        public void RetrieveAllContactsAsync() {
            this.RetrieveAllContactsAsync(null);
        }
        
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
        
        public void RetrieveAllGroups() {
            base.Channel.RetrieveAllGroups();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllGroups(callback, asyncState);
        }
        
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
        
        public void RetrieveAllGroupsAsync() {
            this.RetrieveAllGroupsAsync(null);
        }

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
