/*
 * Carries sent, failed and total SMS message counts as event data, with one shared zero-count
 * instance available through Empty.
 */
namespace Informant.SmsMessaging
{
    using System;
    public class SendSmsProgressEventArgs : EventArgs
    {
        private static SendSmsProgressEventArgs _empty;
        public static SendSmsProgressEventArgs Empty
        {
            get
            {
                // The instance is built on first read and then reused, so later reads return the
                // same object; its counts stay zero because the private constructor sets none.
                if ((_empty == null))
                {
                    _empty = new SendSmsProgressEventArgs();
                }
                return _empty;
            }
        }
        public int Sent
        {
            get;
            private set;
        }
        public int Failed
        {
            get;
            private set;
        }
        public int Total
        {
            get;
            private set;
        }
        private SendSmsProgressEventArgs()
        {
        }
        public SendSmsProgressEventArgs(int sent, int failed, int total)
        {
            Sent = sent;
            Failed = failed;
            Total = total;
        }
    }
}
