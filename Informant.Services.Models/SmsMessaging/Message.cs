namespace Informant.Services.Models.SmsMessaging
{
    using System.Runtime.Serialization;
    using Informant.Contacts;
    using Informant.Services.Models.Contacts;
    using Informant.SmsMessaging;

    /// <summary>
    /// Only the ServiceModel sender crosses the wire; Sender reads and replaces it.
    /// </summary>
    [DataContract]
    public class Message : IMessage
    {
        [DataMember]
        public Phone ServiceModelSender { get; set; }

        [DataMember]
        public string Text { get; set; }

        public IPhone Sender
        {
            get { return this.ServiceModelSender; }
            set { this.ServiceModelSender = value as Phone; }
        }
    }
}
