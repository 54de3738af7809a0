namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Sms", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.SmsService")]
    [System.SerializableAttribute()]
    public partial class Sms : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTimeOffset ReceivedDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportedSmsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentSmsIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SmsIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset ReceivedDateTime {
            get {
                return this.ReceivedDateTimeField;
            }
            set {
                this.ReceivedDateTimeField = value;
                this.RaisePropertyChanged("ReceivedDateTime");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportedSms {
            get {
                return this.ReportedSmsField;
            }
            set {
                this.ReportedSmsField = value;
                this.RaisePropertyChanged("ReportedSms");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderPhoneNumber {
            get {
                return this.SenderPhoneNumberField;
            }
            set {
                this.SenderPhoneNumberField = value;
                this.RaisePropertyChanged("SenderPhoneNumber");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentSmsId {
            get {
                return this.SentSmsIdField;
            }
            set {
                this.SentSmsIdField = value;
                this.RaisePropertyChanged("SentSmsId");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmsId {
            get {
                return this.SmsIdField;
            }
            set {
                this.SmsIdField = value;
                this.RaisePropertyChanged("SmsId");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
                this.RaisePropertyChanged("Text");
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
    using System;
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="InformantService.ISmsService", CallbackContract=typeof(ISmsService), SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface ISmsService {
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/LogOn")]
        void LogOn(string username, string password);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/LogOn")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/LogOff")]
        void LogOff();
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/LogOff")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/DeleteSms")]
        void DeleteSms(string smsId);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/DeleteSms")]
        System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSms(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/MarkReadSms")]
        void MarkReadSms(string smsId, bool isRead);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/MarkReadSms")]
        System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSms(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/RetrieveAllSms")]
        void RetrieveAllSms();
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/RetrieveAllSms")]
        System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSms(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISmsService/SendSms")]
        void SendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms);
        
        [global::System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ISmsService/SendSms")]
        System.IAsyncResult BeginSendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms, System.AsyncCallback callback, object asyncState);
        
        void EndSendSms(System.IAsyncResult result);
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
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
