/*
 * Describes a failed SMS send as a serializable fault detail: a message plus the phones that were
 * refused. The one-argument constructor sets that list to null, so clients must allow for it being
 * absent.
 */
namespace Informant.Services.Faults
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Informant.Services.Models.Contacts;

    [DataContract]
    public class SendSmsFault
    {
        [DataMember]
        public String Message { get; set; }

        [DataMember]
        public IEnumerable<Phone> RejectedRecipients { get; set; }

        public SendSmsFault(string message)
        {
            this.Message = message;
            this.RejectedRecipients = null;
        }

        public SendSmsFault(string message, IEnumerable<Phone> rejectedRecipients)
        {
            this.Message = message;
            this.RejectedRecipients = rejectedRecipients;
        }
    }
}
