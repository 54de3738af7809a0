namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.SmsMessagin" +
        "g")]
    public class Message : global::Informant.SmsMessaging.IMessage, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Informant.Clients.DataProviders.Wpf4.InformantService.Phone ServiceModelSenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        

        /// <summary>
        /// Gets or sets the sender of the text message.
        /// </summary>
        public global::Informant.Contacts.IPhone Sender {
            get {
                return this.ServiceModelSender;
            }
            set {
                if (((value is Informant.Clients.DataProviders.Wpf4.InformantService.Phone) 
                            && (this.ServiceModelSender != value))) {
                    this.ServiceModelSender = ((Informant.Clients.DataProviders.Wpf4.InformantService.Phone)(value));
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets an object capable of storing any additional data not included in
        /// this instance.
        /// </summary>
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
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
