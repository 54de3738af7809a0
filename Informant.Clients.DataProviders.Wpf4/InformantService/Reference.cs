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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.Contacts/2010/04", ConfigurationName="InformantService.IContactService", CallbackContract=typeof(Informant.Clients.DataProviders.Wpf4.InformantService.IContactServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IContactService {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnAuthorizationFault" +
            "Fault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffAuthorizationFaul" +
            "tFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllConta" +
            "cts", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsAut" +
            "horizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllContacts();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllConta" +
            "cts", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsResp" +
            "onse")]
        System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsAuthoriz" +
            "ationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllGroups();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroups(System.IAsyncResult result);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IContactServiceCallback {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServic" +
            "eCallback")]
        void LogOnContactServiceCallback(bool loggedOn);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServic" +
            "eCallback")]
        System.IAsyncResult BeginLogOnContactServiceCallback(bool loggedOn, System.AsyncCallback callback, object asyncState);
        
        void EndLogOnContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactServi" +
            "ceCallback")]
        void LogOffContactServiceCallback(bool loggedOff);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactServi" +
            "ceCallback")]
        System.IAsyncResult BeginLogOffContactServiceCallback(bool loggedOff, System.AsyncCallback callback, object asyncState);
        
        void EndLogOffContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "Callback")]
        void RetrieveAllContactsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Contact> contacts);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "Callback")]
        System.IAsyncResult BeginRetrieveAllContactsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Contact> contacts, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContactsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        void RetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Group> groups);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        System.IAsyncResult BeginRetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Group> groups, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroupsCallback(System.IAsyncResult result);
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


namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.SmsMessaging/2010/04", ConfigurationName="InformantService.ISmsService", CallbackContract=typeof(Informant.Clients.DataProviders.Wpf4.InformantService.ISmsServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISmsService {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnAuthorizatio" +
            "nFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffAuthorizati" +
            "onFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsAuthorizat" +
            "ionFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void DeleteSms(string smsId);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsAuthori" +
            "zationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void MarkReadSms(string smsId, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse" +
            "")]
        System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms" +
            "", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsAut" +
            "horizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllSms();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms" +
            "", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsAuthorizat" +
            "ionFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.SendSmsFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsSendSmsFaultF" +
            "ault", Name="SendSmsFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void SendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        System.IAsyncResult BeginSendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms, System.AsyncCallback callback, object asyncState);
        
        void EndSendSms(System.IAsyncResult result);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISmsServiceChannel : Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService, global::System.ServiceModel.IClientChannel {
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SmsServiceClient : global::System.ServiceModel.DuplexClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>, Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService {
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginLogOnDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndLogOnDelegate;
        
        global::System.Threading.SendOrPostCallback onLogOnCompletedDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginLogOffDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndLogOffDelegate;
        
        global::System.Threading.SendOrPostCallback onLogOffCompletedDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginDeleteSmsDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndDeleteSmsDelegate;
        
        global::System.Threading.SendOrPostCallback onDeleteSmsCompletedDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginMarkReadSmsDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndMarkReadSmsDelegate;
        
        global::System.Threading.SendOrPostCallback onMarkReadSmsCompletedDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginRetrieveAllSmsDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndRetrieveAllSmsDelegate;
        
        global::System.Threading.SendOrPostCallback onRetrieveAllSmsCompletedDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.BeginOperationDelegate onBeginSendSmsDelegate;
        
        global::System.ServiceModel.ClientBase<Informant.Clients.DataProviders.Wpf4.InformantService.ISmsService>.EndOperationDelegate onEndSendSmsDelegate;
        
        global::System.Threading.SendOrPostCallback onSendSmsCompletedDelegate;
        
        public SmsServiceClient(global::System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SmsServiceClient(global::System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SmsServiceClient(global::System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SmsServiceClient(global::System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SmsServiceClient(global::System.ServiceModel.InstanceContext callbackInstance, global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOn(username, password, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                this.onBeginLogOnDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginLogOn);
            }
            if ((this.onEndLogOnDelegate == null)) {
                this.onEndLogOnDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndLogOn);
            }
            if ((this.onLogOnCompletedDelegate == null)) {
                this.onLogOnCompletedDelegate = new System.Threading.SendOrPostCallback(OnLogOnCompleted);
            }
            base.InvokeAsync(this.onBeginLogOnDelegate, new object[] {
                        username,
                        password}, this.onEndLogOnDelegate, this.onLogOnCompletedDelegate, userState);
        }
        
        public void LogOff() {
            base.Channel.LogOff();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOff(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                this.onBeginLogOffDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginLogOff);
            }
            if ((this.onEndLogOffDelegate == null)) {
                this.onEndLogOffDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndLogOff);
            }
            if ((this.onLogOffCompletedDelegate == null)) {
                this.onLogOffCompletedDelegate = new System.Threading.SendOrPostCallback(OnLogOffCompleted);
            }
            base.InvokeAsync(this.onBeginLogOffDelegate, null, this.onEndLogOffDelegate, this.onLogOffCompletedDelegate, userState);
        }
        
        public void DeleteSms(string smsId) {
            base.Channel.DeleteSms(smsId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSms(smsId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                this.onBeginDeleteSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginDeleteSms);
            }
            if ((this.onEndDeleteSmsDelegate == null)) {
                this.onEndDeleteSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndDeleteSms);
            }
            if ((this.onDeleteSmsCompletedDelegate == null)) {
                this.onDeleteSmsCompletedDelegate = new System.Threading.SendOrPostCallback(OnDeleteSmsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSmsDelegate, new object[] {
                        smsId}, this.onEndDeleteSmsDelegate, this.onDeleteSmsCompletedDelegate, userState);
        }
        
        public void MarkReadSms(string smsId, bool isRead) {
            base.Channel.MarkReadSms(smsId, isRead);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkReadSms(smsId, isRead, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                this.onBeginMarkReadSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginMarkReadSms);
            }
            if ((this.onEndMarkReadSmsDelegate == null)) {
                this.onEndMarkReadSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndMarkReadSms);
            }
            if ((this.onMarkReadSmsCompletedDelegate == null)) {
                this.onMarkReadSmsCompletedDelegate = new System.Threading.SendOrPostCallback(OnMarkReadSmsCompleted);
            }
            base.InvokeAsync(this.onBeginMarkReadSmsDelegate, new object[] {
                        smsId,
                        isRead}, this.onEndMarkReadSmsDelegate, this.onMarkReadSmsCompletedDelegate, userState);
        }
        
        public void RetrieveAllSms() {
            base.Channel.RetrieveAllSms();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllSms(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                this.onBeginRetrieveAllSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginRetrieveAllSms);
            }
            if ((this.onEndRetrieveAllSmsDelegate == null)) {
                this.onEndRetrieveAllSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndRetrieveAllSms);
            }
            if ((this.onRetrieveAllSmsCompletedDelegate == null)) {
                this.onRetrieveAllSmsCompletedDelegate = new System.Threading.SendOrPostCallback(OnRetrieveAllSmsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveAllSmsDelegate, null, this.onEndRetrieveAllSmsDelegate, this.onRetrieveAllSmsCompletedDelegate, userState);
        }
        
        public void SendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms) {
            base.Channel.SendSms(sms);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendSms(sms, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendSms(System.IAsyncResult result) {
            base.Channel.EndSendSms(result);
        }
        
        private System.IAsyncResult OnBeginSendSms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms = ((Informant.Clients.DataProviders.Wpf4.InformantService.Sms)(inValues[0]));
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
        
        public void SendSmsAsync(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms) {
            this.SendSmsAsync(sms, null);
        }
        
        public void SendSmsAsync(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms, object userState) {
            if ((this.onBeginSendSmsDelegate == null)) {
                this.onBeginSendSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.BeginOperationDelegate(OnBeginSendSms);
            }
            if ((this.onEndSendSmsDelegate == null)) {
                this.onEndSendSmsDelegate = new System.ServiceModel.ClientBase<ISmsService>.EndOperationDelegate(OnEndSendSms);
            }
            if ((this.onSendSmsCompletedDelegate == null)) {
                this.onSendSmsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSendSmsCompleted);
            }
            base.InvokeAsync(this.onBeginSendSmsDelegate, new object[] {
                        sms}, this.onEndSendSmsDelegate, this.onSendSmsCompletedDelegate, userState);
        }
    }
}
