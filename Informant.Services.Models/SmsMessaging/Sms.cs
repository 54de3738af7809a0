namespace Informant.Services.Models.SmsMessaging
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Informant.Contacts;
    using Informant.Services.Models.Contacts;
    using Informant.SmsMessaging;

    /// <summary>
    /// Only the ServiceModel members cross the wire; the interface members read and replace the
    /// same values, keeping the entries that are models of this assembly.
    /// </summary>
    [DataContract]
    public class Sms : ISms
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool IsRead { get; set; }

        [DataMember]
        public IEnumerable<Message> ServiceModelMessages { get; set; }

        [DataMember]
        public IEnumerable<Phone> ServiceModelRecipients { get; set; }

        [DataMember]
        public Phone ServiceModelSender { get; set; }

        public IEnumerable<IMessage> Messages
        {
            get { return this.ServiceModelMessages; }
            set { this.ServiceModelMessages = value.OfType<Message>().ToList(); }
        }

        public IEnumerable<IPhone> Recipients
        {
            get { return this.ServiceModelRecipients; }
            set { this.ServiceModelRecipients = value.OfType<Phone>().ToList(); }
        }

        public IPhone Sender
        {
            get { return this.ServiceModelSender; }
            set { this.ServiceModelSender = value as Phone; }
        }
    }
}
