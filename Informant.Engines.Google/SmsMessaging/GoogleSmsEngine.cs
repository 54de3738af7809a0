using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Informant.Contacts;
using Informant.Engines.Authentication;
using Informant.Engines.ErrorHandling;
using Informant.Engines.Google.SmsMessaging.Parsing;
using Informant.Engines.Net;
using Informant.Engines.SmsMessaging;
using Informant.ErrorHandling;
using Informant.SmsMessaging;
using Newtonsoft.Json.Linq;
using SecurityAuthentication = System.Security.Authentication;

namespace Informant.Engines.Google.SmsMessaging
{
    /// <summary>
    /// Signs in to Google Voice through its web sign-in form, keeps the session in the cookies of
    /// one CookieWebClient, and sends every change with the _rnr_se token of that session.
    /// </summary>
    public class GoogleSmsEngine : ISmsEngine, IAuthenticationEngine
    {
        private const string SmsFolderType = "sms";

        static readonly Regex GalxPattern = new Regex("name=\"GALX\"\\s+value=\"([^\"]*)\"");
        static readonly Regex RnrSePattern = new Regex("'_rnr_se'\\s*:\\s*'([^']*)'");

        private readonly CookieWebClient _webClient;
        private readonly IErrorHandler _errorHandler;

        /// <summary>
        /// Null until a log-on succeeds and again after log-off.
        /// </summary>
        private string _rnrSe;

        public GoogleSmsEngine()
        {
            _webClient = new CookieWebClient();
            _errorHandler = new ErrorHandler();
        }

        public event EventHandler<SendSmsProgressEventArgs> SendSmsProgressUpdated;

        #region IAuthenticationEngine Members

        public bool LoggedOn
        {
            get { return !String.IsNullOrEmpty(_rnrSe); }
        }

        /// <summary>
        /// Reads the GALX value of the sign-in form, posts the credentials with it, and takes the
        /// _rnr_se token from the Voice page that a good sign-in leads to.
        /// </summary>
        public bool LogOn(string username, string password)
        {
            try
            {
                string signInForm = _webClient.SimpleGet(Address(URLResources.GALX_URL));
                string voicePage = Post(URLResources.LOGIN_URL, new NameValueCollection
                {
                    { "Email", username },
                    { "Passwd", password },
                    { "GALX", GalxPattern.Match(signInForm).Groups[1].Value }
                });
                _rnrSe = RnrSePattern.Match(voicePage).Groups[1].Value;
            }
            catch (WebException ex)
            {
                // A refused sign-in answers 403, which the handler turns into an
                // AuthenticationException.
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            if (LoggedOn == false)
            {
                throw new SecurityAuthentication.AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            }

            return LoggedOn;
        }

        public bool LogOff()
        {
            try
            {
                _webClient.SimpleGet(Address(URLResources.LOGOUT_URL));
            }
            catch (WebException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            _rnrSe = null;
            _webClient.CookieContainer = new CookieContainer();
            return (LoggedOn == false);
        }

        #endregion

        #region ISmsEngine Members

        public IEnumerable<ISms> RetrieveAllSms()
        {
            IEnumerable<ISms> allSms = null;

            try
            {
                string inbox = _webClient.SimpleGet(Address(URLResources.RETRIEVE_ALL_SMS_URL.Replace("<foldertype>", SmsFolderType)));
                allSms = new SmsXmlParser().ParseToSms(inbox);
            }
            catch (WebException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            return allSms;
        }

        /// <summary>
        /// Sends the text of all messages to each recipient in turn and reports the counts after
        /// each one. Recipients that Google refuses are listed in the SmsException thrown at the end.
        /// </summary>
        public bool SendSms(ISms sms)
        {
            List<IPhone> recipients = sms.Recipients.ToList();
            List<IPhone> rejectedRecipients = new List<IPhone>();
            string text = String.Join(Environment.NewLine, sms.Messages.Select(message => message.Text));
            int sent = 0;

            foreach (IPhone recipient in recipients)
            {
                try
                {
                    if (Change(URLResources.SEND_SMS_URL, new NameValueCollection { { "id", String.Empty }, { "phoneNumber", recipient.Number }, { "text", text } }))
                    {
                        sent++;
                    }
                    else
                    {
                        rejectedRecipients.Add(recipient);
                    }
                }
                catch (WebException ex)
                {
                    _errorHandler.MakeExceptionClientFriendly(ex);
                }

                OnSendSmsProgressUpdated(new SendSmsProgressEventArgs(sent, rejectedRecipients.Count, recipients.Count));
            }

            if (rejectedRecipients.Count > 0)
            {
                throw new SmsException(String.Format(ErrorResources.SmsExceptionRecipientsRejected, rejectedRecipients.Count, recipients.Count), rejectedRecipients);
            }

            return true;
        }

        public bool DeleteSms(string smsId)
        {
            bool deleted = false;

            try
            {
                deleted = Change(URLResources.DELETE_SMS_URL, new NameValueCollection { { "messages", smsId }, { "trash", "1" } });
            }
            catch (WebException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            return deleted;
        }

        public bool MarkReadSms(string smsId, bool isRead)
        {
            bool marked = false;

            try
            {
                marked = Change(URLResources.TOGGLE_SMS_IS_READ_URL, new NameValueCollection { { "messages", smsId }, { "read", isRead ? "1" : "0" } });
            }
            catch (WebException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            return marked;
        }

        #endregion

        private void OnSendSmsProgressUpdated(SendSmsProgressEventArgs e)
        {
            EventHandler<SendSmsProgressEventArgs> handler = SendSmsProgressUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Posts a change with the session's _rnr_se token; Google answers {"ok": true} when it
        /// made the change.
        /// </summary>
        private bool Change(string url, NameValueCollection values)
        {
            values.Add("_rnr_se", _rnrSe);
            return (bool)JObject.Parse(Post(url, values))["ok"];
        }

        private string Post(string url, NameValueCollection values)
        {
            return Encoding.UTF8.GetString(_webClient.UploadValues(Address(url), values));
        }

        /// <summary>
        /// With the GoogleAddress setting the same path and query go to that server instead of
        /// Google's.
        /// </summary>
        private static string Address(string url)
        {
            string server = ConfigurationManager.AppSettings["GoogleAddress"];
            return String.IsNullOrEmpty(server) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
        }
    }
}
