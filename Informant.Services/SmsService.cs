/*
 * A per-session service that fronts two clients, one for contacts and groups and one for SMS
 * messages, and exposes both through duplex contracts. Each operation calls the matching client,
 * copies the returned domain objects into serializable service models and sends the outcome back
 * through a callback channel instead of a return value. Client exceptions become faults:
 * authentication errors become a typed AuthorizationFault, web and invalid-operation errors become
 * a plain FaultException, and send errors carry the rejected recipients. Each side must be logged
 * on first, because log-on creates its client and captures its callback channel in the instance
 * fields the other operations read.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Informant.Contacts;
using Informant.Google.Contacts;
using Informant.Google.Voice;
using Informant.Services.CommonFaults;
using Informant.Services.Contacts;
using Informant.Services.Models.Contacts;
using Informant.Services.Models.SmsMessaging;
using Informant.Services.SmsMessaging;
using Informant.SmsMessaging;

namespace Informant.Services {
    /// <summary>
    /// PerSession keeps one instance per client session, so the clients and callback channels
    /// stored by a log-on call are still there for later calls from the same client.
    /// ServiceKnownType adds InformationKind to the types the serializer accepts for this service.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    [ServiceKnownType(typeof(InformationKind))]
    public class SmsService : IContactService, ISmsService, IDisposable {
        #region Data Members

        /// <summary>
        /// Null until LogOnContactService runs, and null again after a failed contacts log-on or
        /// log-off or after Dispose. The contact operations other than log-on use it without a null
        /// check.
        /// </summary>
        private IGoogleContactsClient _contactsClient;
        /// <summary>
        /// Same lifecycle as the contacts client, but driven by LogOnSmsService, ResetSmsService
        /// and Dispose.
        /// </summary>
        private IGoogleVoiceClient _voiceClient;

        /// <summary>
        /// Taken from the calling operation's context during log-on. Every contact result,
        /// including a false log-on result, is delivered through this channel.
        /// </summary>
        private IContactServiceCallback _contactServiceCallbackChannel;
        /// <summary>
        /// Also used by the progress handler, so send progress reaches the session that logged on.
        /// </summary>
        private ISmsServiceCallback _smsServiceCallbackChannel;

        #endregion

        #region Methods

        #region IContactService Methods

        /// <summary>
        /// Every call builds a fresh client, so logging on again replaces any earlier contacts
        /// session. A false result from the client is not an error: it goes to the callback, and
        /// only exceptions become faults.
        /// </summary>
        public void LogOnContactService(string username, string password) {
            InitializeContactService();            

            bool result = false;
            try {
                result = _contactsClient.LogOn(username, password);
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                // Clearing state before throwing means a failed log-on leaves no half-set-up
                // client behind, and the next log-on starts from scratch.
                ResetContactService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                ResetContactService();
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                ResetContactService();
                throw new FaultException(invalidOperationException.Message);
            }

            // Sits outside the try, so a caller gets either a fault or a callback for one request,
            // never both.
            _contactServiceCallbackChannel.LogOnContactServiceCallback(result);
        }

        /// <summary>
        /// A successful log-off leaves the client and channel in place. Only the three caught
        /// exception types clear them.
        /// </summary>
        public void LogOffContactService() {
            bool result = false;
            try {
                result = _contactsClient.LogOff();
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                ResetContactService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                ResetContactService();
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                ResetContactService();
                throw new FaultException(invalidOperationException.Message);
            }

            _contactServiceCallbackChannel.LogOffContactServiceCallback(result);
        }

        /// <summary>
        /// Unlike log-on and log-off, a failure here keeps the session state, so the client stays
        /// logged on after a web or authentication error.
        /// </summary>
        public void RetrieveAllContacts() {
            IEnumerable<ContactServiceModel> serviceModels = null;
            
            try {
                // The conversion fills a list inside the try. Any exception raised while the
                // client's sequence is enumerated is therefore translated to a fault as well.
                serviceModels = ConvertToServiceObject(_contactsClient.RetrieveAllContacts());
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _contactServiceCallbackChannel.RetrieveAllContactsCallback(serviceModels);
        }

        public void RetrieveAllGroups() {
            IEnumerable<GroupServiceModel> serviceModels = null;

            try {
                // Only each group's Id and Name reach the service model.
                serviceModels = ConvertToServiceObject(_contactsClient.RetrieveAllGroups());
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _contactServiceCallbackChannel.RetrieveAllGroupsCallback(serviceModels);
        }

        #endregion

        #region ISmsService Methods

        /// <summary>
        /// Mirrors the contacts log-on, except that initialization also subscribes to the new
        /// client's send-progress event. This must happen before SendSms for progress callbacks to
        /// arrive.
        /// </summary>
        public void LogOnSmsService(string username, string password) {
            InitializeSmsService();

            bool result = false;
            try {
                result = _voiceClient.LogOn(username, password);
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                // Resetting drops the client and channel, so the next attempt must log on again
                // instead of reusing a client that failed.
                ResetSmsService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                ResetSmsService();
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                ResetSmsService();
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.LogOnSmsServiceCallback(result);
        }

        /// <summary>
        /// As on the contacts side, only the caught exceptions reset state. A successful log-off
        /// keeps the client.
        /// </summary>
        public void LogOffSmsService() {
            bool result = false;
            try {
                result = _voiceClient.LogOff();
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                ResetSmsService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                ResetSmsService();
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                ResetSmsService();
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.LogOffSmsServiceCallback(result);
        }

        /// <summary>
        /// The id is echoed back with the result, so the callback receiver can tell which message
        /// the outcome refers to.
        /// </summary>
        public void DeleteSms(string smsId) {
            bool result = false;
            try {
                result = _voiceClient.DeleteSms(smsId);
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.DeleteSmsCallback(smsId, result);
        }

        /// <summary>
        /// Sends back the id and the client's success flag, not the requested read state. The
        /// receiver must keep isRead itself if it needs it.
        /// </summary>
        public void MarkReadSms(string smsId, bool isRead) {
            bool result = false;
            try {
                result = _voiceClient.MarkReadSms(smsId, isRead);
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.MarkReadSmsCallback(smsId, result);
        }

        /// <summary>
        /// Each message is copied with its id, read flag, thread messages, recipients and sender.
        /// See the SMS conversion below for the sender precondition.
        /// </summary>
        public void RetrieveAllSms() {
            IEnumerable<SmsServiceModel> serviceModels = null;

            try {
                serviceModels = ConvertToServiceObject(_voiceClient.RetrieveAllSms());
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.RetrieveAllSmsCallback(serviceModels);
        }

        /// <summary>
        /// The send-specific exception is caught first so that its rejected recipients can be
        /// returned. While the client sends, its progress event drives SendSmsProgressCallback
        /// through the handler wired at log-on, before this method's final callback.
        /// </summary>
        public void SendSms(SmsServiceModel sms) {
            bool result = false;
            try {
                result = _voiceClient.SendSms(sms);
            } catch (Informant.ErrorHandling.SmsException smsException) {
                // The rejected recipients go through the phone conversion, so each one reaches the
                // caller as a kind and number pair inside the typed fault.
                throw new FaultException<SendSmsFault>(new SendSmsFault(smsException.Message, ConvertToServiceObject(smsException.RejectedRecipients)));
            } catch (System.Security.Authentication.AuthenticationException authenticationException) {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(authenticationException.Message));
            } catch (System.Net.WebException webException) {
                throw new FaultException(webException.Message);
            } catch (System.InvalidOperationException invalidOperationException) {
                throw new FaultException(invalidOperationException.Message);
            }

            _smsServiceCallbackChannel.SendSmsCallback(result);
        }

        #endregion

        #region Conversion Methods

        /// <summary>
        /// The overloads are picked by the argument's static type. Each collection overload builds
        /// a new list in source order: an empty input gives an empty list, and a null input throws
        /// from the foreach.
        /// </summary>
        private IEnumerable<ContactServiceModel> ConvertToServiceObject(IEnumerable<IContact> contacts) {
            List<ContactServiceModel> result = new List<ContactServiceModel>();

            foreach (IContact contact in contacts) {
                result.Add(ConvertToServiceObject(contact));
            }

            return result;
        }

        /// <summary>
        /// Builds a model from scalar fields plus five nested collections, each converted by its
        /// own overload. For example, a contact with two phones and one group yields two phone
        /// models and one group model. Any of the five collections being null throws.
        /// </summary>
        private ContactServiceModel ConvertToServiceObject(IContact contact) {
            ContactServiceModel result = new ContactServiceModel();
            result.FirstName = contact.FirstName;
            result.Id = contact.Id;
            result.LastName = contact.LastName;
            result.ServiceModelAddresses = ConvertToServiceObject(contact.Addresses);
            result.ServiceModelEmails = ConvertToServiceObject(contact.Emails);
            result.ServiceModelGroups = ConvertToServiceObject(contact.Groups);
            result.ServiceModelOrganizations = ConvertToServiceObject(contact.Organizations);
            result.ServiceModelPhones = ConvertToServiceObject(contact.Phones);
            return result;
        }

        private IEnumerable<OrganizationServiceModel> ConvertToServiceObject(IEnumerable<IOrganization> organizations) {
            List<OrganizationServiceModel> result = new List<OrganizationServiceModel>();

            foreach (IOrganization organization in organizations) {
                result.Add(ConvertToServiceObject(organization));
            }

            return result;
        }

        /// <summary>
        /// A flat copy of kind, name and title, with no nesting.
        /// </summary>
        private OrganizationServiceModel ConvertToServiceObject(IOrganization organization) {
            OrganizationServiceModel result = new OrganizationServiceModel();
            result.Kind = organization.Kind;
            result.Name = organization.Name;
            result.Title = organization.Title;
            return result;
        }

        private IEnumerable<EmailServiceModel> ConvertToServiceObject(IEnumerable<IEmail> emails) {
            List<EmailServiceModel> result = new List<EmailServiceModel>();

            foreach (IEmail email in emails) {
                result.Add(ConvertToServiceObject(email));
            }

            return result;
        }

        /// <summary>
        /// Copies the address and its kind.
        /// </summary>
        private EmailServiceModel ConvertToServiceObject(IEmail email) {
            EmailServiceModel result = new EmailServiceModel();
            result.Address = email.Address;
            result.Kind = email.Kind;
            return result;
        }

        private IEnumerable<AddressServiceModel> ConvertToServiceObject(IEnumerable<IAddress> addresses) {
            List<AddressServiceModel> result = new List<AddressServiceModel>();

            foreach (IAddress address in addresses) {
                result.Add(ConvertToServiceObject(address));
            }

            return result;
        }

        /// <summary>
        /// Only the kind and the raw address text are carried over. No parsed parts are produced.
        /// </summary>
        private AddressServiceModel ConvertToServiceObject(IAddress address) {
            AddressServiceModel result = new AddressServiceModel();
            result.Kind = address.Kind;
            result.RawAddress = address.RawAddress;
            return result;
        }

        private IEnumerable<GroupServiceModel> ConvertToServiceObject(IEnumerable<IGroup> groups) {
            List<GroupServiceModel> result = new List<GroupServiceModel>();

            foreach (IGroup group in groups) {
                result.Add(ConvertToServiceObject(group));
            }

            return result;
        }

        private GroupServiceModel ConvertToServiceObject(IGroup group) {
            GroupServiceModel result = new GroupServiceModel();
            result.Id = group.Id;
            result.Name = group.Name;
            return result;
        }

        /// <summary>
        /// Returns a List rather than an IEnumerable, unlike the contact-side collection overloads.
        /// </summary>
        private List<SmsServiceModel> ConvertToServiceObject(IEnumerable<ISms> smsMessages) {
            List<SmsServiceModel> result = new List<SmsServiceModel>();

            foreach (ISms sms in smsMessages) {
                result.Add(ConvertToServiceObject(sms));
            }

            return result;
        }

        /// <summary>
        /// The sender goes through the phone overload without a null check, so every SMS must have
        /// a sender. A null sender throws when Kind is read, and inside RetrieveAllSms that
        /// exception is not one of those translated into a fault.
        /// </summary>
        private SmsServiceModel ConvertToServiceObject(ISms sms) {
            SmsServiceModel result = new SmsServiceModel();
            result.Id = sms.Id;
            result.IsRead = sms.IsRead;
            result.ServiceModelMessages = ConvertToServiceObject(sms.Messages);
            result.ServiceModelRecipients = ConvertToServiceObject(sms.Recipients);
            result.Sender = ConvertToServiceObject(sms.Sender);
            return result;
        }

        /// <summary>
        /// The fully qualified name selects the phone model from the contacts models namespace.
        /// Both SMS recipients and rejected recipients use it.
        /// </summary>
        private List<Informant.Services.Models.Contacts.PhoneServiceModel> ConvertToServiceObject(IEnumerable<IPhone> recipients) {
            List<Informant.Services.Models.Contacts.PhoneServiceModel> result = new List<Informant.Services.Models.Contacts.PhoneServiceModel>();

            foreach (IPhone recipient in recipients) {
                result.Add(ConvertToServiceObject(recipient));
            }

            return result;
        }

        private List<MessageServiceModel> ConvertToServiceObject(IEnumerable<IMessage> messages) {
            List<MessageServiceModel> result = new List<MessageServiceModel>();

            foreach (IMessage message in messages) {
                result.Add(ConvertToServiceObject(message));
            }

            return result;
        }

        /// <summary>
        /// Copies only the kind and the number.
        /// </summary>
        private Informant.Services.Models.Contacts.PhoneServiceModel ConvertToServiceObject(IPhone phone) {
            Informant.Services.Models.Contacts.PhoneServiceModel result = new Informant.Services.Models.Contacts.PhoneServiceModel();
            result.Kind = phone.Kind;
            result.Number = phone.Number;
            return result;
        }

        private MessageServiceModel ConvertToServiceObject(IMessage message) {
            MessageServiceModel result = new MessageServiceModel();
            // A message with no sender keeps a null sender model instead of throwing, which is not
            // true of the SMS-level sender.
            result.ServiceModelSender = (message.Sender != null) ? ConvertToServiceObject(message.Sender) : null;
            result.Text = message.Text;
            return result;
        }
        #endregion

        #region Dependency Injection

        /// <summary>
        /// Needs OperationContext.Current, so it only works inside a service operation. Here it is
        /// called only from LogOnContactService.
        /// </summary>
        private void InitializeContactService() {
            _contactsClient = new GoogleContactsClient();
            _contactServiceCallbackChannel = OperationContext.Current.GetCallbackChannel<IContactServiceCallback>();
        }

        private void InitializeSmsService() {
            // A new client per log-on, so its event subscription below must be made again each
            // time.
            _voiceClient = new GoogleVoiceClient();
            // The handler is bound to this instance, so progress is forwarded through whatever
            // callback channel the field holds when the event fires.
            _voiceClient.SendSmsProgressUpdated += new EventHandler<SendSmsProgressEventArgs>(SendSmsProgressUpdatedHandler);
            _smsServiceCallbackChannel = OperationContext.Current.GetCallbackChannel<ISmsServiceCallback>();
        }

        /// <summary>
        /// Relays the sent, failed and total counts unchanged. For example, 3 sent and 1 failed of
        /// 5 total produces SendSmsProgressCallback(3, 1, 5).
        /// </summary>
        private void SendSmsProgressUpdatedHandler(object sender, SendSmsProgressEventArgs e) {
            _smsServiceCallbackChannel.SendSmsProgressCallback(e.Sent, e.Failed, e.Total);
        }

        #endregion

        #region Miscellaneous Methods

        /// <summary>
        /// Only drops references. No log-off is attempted, so the caller must log on again before
        /// using contact operations.
        /// </summary>
        private void ResetContactService() {
            _contactsClient = null;
            _contactServiceCallbackChannel = null;
        }

        /// <summary>
        /// Also leaves the old client's progress subscription alone; nothing here unsubscribes.
        /// </summary>
        private void ResetSmsService() {
            _voiceClient = null;
            _smsServiceCallbackChannel = null;
        }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The null checks do not change the outcome: both client references end up null either
        /// way. The callback channels are not touched.
        /// </summary>
        public void Dispose() {
            if (_contactsClient != null) {
                _contactsClient = null;
            }

            if (_voiceClient != null) {
                _voiceClient = null;
            }
        }

        #endregion

    }
}
