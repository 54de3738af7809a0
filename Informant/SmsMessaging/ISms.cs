/*
 * Describes an SMS thread: id, read flag, messages, sender and recipient phones.
 */
using System.Collections.Generic;
using Informant.Contacts;

namespace Informant.SmsMessaging
{
    public interface ISms
    {
        string Id { get; }
        
        bool IsRead { get; }

        IEnumerable<IMessage> Messages { get; }

        IEnumerable<IPhone> Recipients { get; }

        IPhone Sender { get; }
    }
}
