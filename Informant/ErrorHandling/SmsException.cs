using System;
using System.Collections.Generic;
using Informant.Contacts;

namespace Informant.ErrorHandling
{
    /// <summary>
    /// Thrown when a message could not be sent to some of its recipients; those recipients are
    /// listed in RejectedRecipients.
    /// </summary>
    public class SmsException : Exception
    {
        public SmsException(string message, IEnumerable<IPhone> rejectedRecipients)
            : base(message)
        {
            RejectedRecipients = rejectedRecipients;
        }

        public IEnumerable<IPhone> RejectedRecipients { get; private set; }
    }
}
