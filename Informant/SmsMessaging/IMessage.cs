/*
 * Describes one SMS message as its sender phone and text.
 */
using Informant.Contacts;

namespace Informant.SmsMessaging
{
    public interface IMessage
    {
        IPhone Sender { get; }

        string Text { get; }
    }
}
