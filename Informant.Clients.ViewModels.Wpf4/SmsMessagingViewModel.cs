/*
 * Turns the form's recipients and message text into an SMS. SendSms is tied to Recipients and
 * MessageBody, and GenerateSms copies the current values of those properties into one Sms.
 */
using System.Collections.Generic;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Informant.Clients.Wpf4;
using Informant.Contacts;
using Informant.SmsMessaging;

namespace Informant.Clients.ViewModels.Wpf4
{
    public class SmsMessagingViewModel : SmsMessagingBaseViewModel
    {
        public SmsMessagingViewModel()
        {
            // Starting with an empty string rather than null means the generated Message gets
            // empty Text if nothing is typed.
            MessageBody = string.Empty;
            SendSms = new DelegateCommand<object>(SendSmsHandler, CanSendSms, new[] { "Recipients", "MessageBody" });
            ChangeItemIsSelected = new DelegateCommand<object>(ChangeItemIsSelectedHandler);
        }

        public  DelegateCommand<object> SendSms { get; set; }

        public DelegateCommand<object> ChangeItemIsSelected { get; set; }

        protected override ISms GenerateSms()
        {
            var sms = new Sms
            {
                Recipients = Recipients,
                Messages = new List<Message>
                {
                    new Message
                    {
                        Text = MessageBody
                    }
                }
            };

            return sms;
        }
    }
}
