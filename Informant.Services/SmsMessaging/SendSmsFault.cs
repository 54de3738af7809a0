/*
 * Describes a failed SMS send as a data contract: an error message plus, optionally, the phone
 * entries of recipients that were rejected. Both values are set by the constructors and serialized
 * as data members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using Informant.Services.Models.Contacts;

namespace Informant.Services.SmsMessaging
{
    [DataContract]
    public class SendSmsFault
    {
        private string _message;
        private IEnumerable<PhoneServiceModel> _rejectedRecipients;

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public IEnumerable<PhoneServiceModel> RejectedRecipients
        {
            get { return _rejectedRecipients; }
            set { _rejectedRecipients = value; }
        }

        public SendSmsFault(string message)
        {
            Message = message;
            // With no rejected recipients given, this member stays null rather than empty, so
            // readers must check for null.
            RejectedRecipients = null;
        }

        public SendSmsFault(string message, IEnumerable<PhoneServiceModel> rejectedRecipients)
        {
            Message = message;
            RejectedRecipients = rejectedRecipients;
        }
    }
}
