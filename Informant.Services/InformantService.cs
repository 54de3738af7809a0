/*
 * Serves both the contact and SMS contracts from one object per client session, backed by
 * GoogleContactsEngine and GoogleSmsEngine instances. A logon call creates the engine for its side
 * and takes the client's callback channel from the current operation context. Later calls in the
 * same session reuse those fields and report results over the channel instead of returning them.
 * Each operation turns engine exceptions into WCF faults: AuthenticationException becomes a typed
 * AuthorizationFault, WebException and InvalidOperationException become plain faults with the same
 * message, and SmsException becomes a SendSmsFault. Engine results are copied into serializable
 * service models by overloaded converters before being sent.
 */
namespace Informant.Services
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Security.Authentication;
    using System.ServiceModel;
    using Informant.Contacts;
    using Informant.Engines.Authentication;
    using Informant.Engines.Contacts;
    using Informant.Engines.Google.Contacts;
    using Informant.Engines.Google.SmsMessaging;
    using Informant.Engines.SmsMessaging;
    using Informant.ErrorHandling;
    using Informant.Services.Contacts;
    using Informant.Services.Faults;
    using Informant.Services.Models.Contacts;
    using Informant.Services.SmsMessaging;
    using Informant.SmsMessaging;

    /// <summary>
    /// Adds InformationKind to the types the serializer accepts on these contracts. PerSession
    /// means WCF gives each client session its own instance, so the fields below belong to one
    /// client and persist between its calls.
    /// </summary>
    [ServiceKnownType(typeof(InformationKind))]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class InformantService : IContactService, ISmsService, IDisposable
    {
        /// <summary>
        /// Set by InitializeContactService on every contact logon, and cleared when a contact logon
        /// or logoff fails and in Dispose. The other contact operations use it directly, so they
        /// assume a successful logon has already set it.
        /// </summary>
        private IContactsEngine _contactsEngine;

        /// <summary>
        /// Set by InitializeSmsService on every SMS logon and cleared like the contact engine. It
        /// is also the source of send-progress events.
        /// </summary>
        private ISmsEngine _smsEngine;
        
        /// <summary>
        /// Captured from the operation context at contact logon. Every contact result, including
        /// the logon flag itself, is delivered through it.
        /// </summary>
        private IContactServiceCallback _contactServiceCallbackChannel;

        /// <summary>
        /// Captured at SMS logon. It receives every SMS result and also the progress counts
        /// forwarded by SendSmsProgressUpdatedHandler.
        /// </summary>
        private ISmsServiceCallback _smsServiceCallbackChannel;

        #region Contact members

        /// <summary>
        /// Each call replaces any engine and channel left from an earlier logon in this session, so
        /// repeating LogOn starts from a new engine.
        /// </summary>
        public void LogOnContactService(string username, string password)
        {
            InitializeContactService();

            bool loggedOn = false;

            try
            {
                loggedOn = _contactsEngine.LogOn(username, password);
            }
            catch (AuthenticationException ex)
            {
                // Clearing both fields means a session whose logon failed holds no engine or
                // channel from that attempt.
                ResetContactService();
                // Only authentication errors travel as the contract's typed AuthorizationFault.
                // The WebException and InvalidOperationException cases below go out as untyped
                // FaultExceptions carrying just the message.
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                ResetContactService();
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ResetContactService();
                throw new FaultException(ex.Message);
            }
            
            // This is reached only if no exception escaped. The engine's flag, true or false, is
            // pushed over the one-way callback rather than returned.
            _contactServiceCallbackChannel.LogOnContactServiceCallback(loggedOn);
        }

        /// <summary>
        /// Nothing is initialized here; the method relies on the engine and channel set by
        /// LogOnContactService. On success both fields stay set, and only a failure clears them.
        /// </summary>
        public void LogOffContactService()
        {
            bool loggedOff = false;

            try
            {
                loggedOff = _contactsEngine.LogOff();
            }
            catch (AuthenticationException ex)
            {
                ResetContactService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                ResetContactService();
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ResetContactService();
                throw new FaultException(ex.Message);
            }

            _contactServiceCallbackChannel.LogOffContactServiceCallback(loggedOff);
        }

        /// <summary>
        /// Unlike logon and logoff, failures here leave the session's engine and channel in place.
        /// </summary>
        public void RetrieveAllContacts()
        {
            IEnumerable<Contact> contacts = null;

            try
            {
                // Conversion walks the whole engine sequence inside the try, so any of the three
                // caught exceptions raised while enumerating it are turned into faults as well.
                contacts = ConvertToServiceObject(_contactsEngine.RetrieveAllContacts());
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _contactServiceCallbackChannel.RetrieveAllContactsCallback(contacts);
        }

        /// <summary>
        /// Follows the same pattern as RetrieveAllContacts, converting the engine's IGroup items
        /// into service Group models.
        /// </summary>
        public void RetrieveAllGroups()
        {
            IEnumerable<Group> groups = null;

            try
            {
                groups = ConvertToServiceObject(_contactsEngine.RetrieveAllGroups());
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _contactServiceCallbackChannel.RetrieveAllGroupsCallback(groups);
        }

        #endregion

        #region Sms members

        /// <summary>
        /// Mirrors LogOnContactService for the SMS side. Initializing also subscribes to the new
        /// engine's progress event before the logon attempt starts.
        /// </summary>
        public void LogOnSmsService(string username, string password)
        {
            InitializeSmsService();

            bool loggedOn = false;

            try
            {
                loggedOn = _smsEngine.LogOn(username, password);
            }
            catch (AuthenticationException ex)
            {
                ResetSmsService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                ResetSmsService();
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ResetSmsService();
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.LogOnSmsServiceCallback(loggedOn);
        }

        /// <summary>
        /// Like LogOffContactService, it uses the fields set at SMS logon and clears them only when
        /// an exception is caught.
        /// </summary>
        public void LogOffSmsService()
        {
            bool loggedOff = false;

            try
            {
                loggedOff = _smsEngine.LogOff();
            }
            catch (AuthenticationException ex)
            {
                ResetSmsService();
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                ResetSmsService();
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ResetSmsService();
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.LogOffSmsServiceCallback(loggedOff);
        }
        
        /// <summary>
        /// The id is sent back with the flag so the client can pair each one-way callback with the
        /// request that caused it.
        /// </summary>
        public void DeleteSms(string smsId)
        {
            bool deleted = false;

            try
            {
                deleted = _smsEngine.DeleteSms(smsId);
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.DeleteSmsCallback(smsId, deleted);
        }

        /// <summary>
        /// markedRead is the engine's success flag for applying isRead, not the resulting read
        /// state. It is passed to the callback parameter named isRead.
        /// </summary>
        public void MarkReadSms(string smsId, bool isRead)
        {
            bool markedRead = false;

            try
            {
                markedRead = _smsEngine.MarkReadSms(smsId, isRead);
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.MarkReadSmsCallback(smsId, markedRead);
        }
        
        /// <summary>
        /// The converter returns a List, which is stored here as an IEnumerable and sent as the
        /// callback's sequence.
        /// </summary>
        public void RetrieveAllSms()
        {
            IEnumerable<Models.SmsMessaging.Sms> allSms = null;

            try
            {
                allSms = ConvertToServiceObject(_smsEngine.RetrieveAllSms());
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.RetrieveAllSmsCallback(allSms);
        }
        
        /// <summary>
        /// The service Sms model is passed to the engine directly, with no conversion. Progress
        /// raised by the engine during the send reaches the client through the handler subscribed
        /// at SMS logon.
        /// </summary>
        public void SendSms(Models.SmsMessaging.Sms sms)
        {
            bool successful = false;

            try
            {
                successful = _smsEngine.SendSms(sms);
            }
            catch (SmsException ex)
            {
                // This expects ex.RejectedRecipients to be a non-null sequence, because the IPhone
                // list overload iterates it to build the fault's Phone models.
                throw new FaultException<SendSmsFault>(
                        new SendSmsFault(ex.Message, ConvertToServiceObject(ex.RejectedRecipients)));
            }
            catch (AuthenticationException ex)
            {
                throw new FaultException<AuthorizationFault>(new AuthorizationFault(ex.Message));
            }
            catch (WebException ex)
            {
                throw new FaultException(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                throw new FaultException(ex.Message);
            }

            _smsServiceCallbackChannel.SendSmsCallback(successful);
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// The ConvertToServiceObject overloads are chosen by the argument's static type. Each list
        /// form builds a new List in source order, returns an empty list for an empty sequence, and
        /// needs a non-null sequence because foreach iterates it. For example, three IContact items
        /// give a three-element List of Contact in the same order.
        /// </summary>
        private IEnumerable<Contact> ConvertToServiceObject(IEnumerable<IContact> contacts)
        {
            List<Contact> convertedContacts = new List<Contact>();

            foreach (IContact contact in contacts)
            {
                convertedContacts.Add(ConvertToServiceObject(contact));
            }

            return convertedContacts;
        }

        /// <summary>
        /// Copies the scalar fields and converts each nested collection with its own overload, so
        /// Addresses, Emails, Groups, Organizations and Phones must all be non-null sequences.
        /// </summary>
        private Contact ConvertToServiceObject(IContact contact)
        {
            Contact convertedContact = new Contact();

            convertedContact.FirstName = contact.FirstName;
            convertedContact.Id = contact.Id;
            convertedContact.LastName = contact.LastName;
            convertedContact.ServiceModelAddresses = ConvertToServiceObject(contact.Addresses);
            convertedContact.ServiceModelEmails = ConvertToServiceObject(contact.Emails);
            convertedContact.ServiceModelGroups = ConvertToServiceObject(contact.Groups);
            convertedContact.ServiceModelOrganizations = ConvertToServiceObject(contact.Organizations);
            convertedContact.ServiceModelPhones = ConvertToServiceObject(contact.Phones);

            return convertedContact;
        }

        private IEnumerable<Organization> ConvertToServiceObject(IEnumerable<IOrganization> organizations)
        {
            List<Organization> convertedOrganizations = new List<Organization>();

            foreach (IOrganization organization in organizations)
            {
                convertedOrganizations.Add(ConvertToServiceObject(organization));
            }

            return convertedOrganizations;
        }

        /// <summary>
        /// Kind is copied without mapping, as are the other fields, so the model carries whatever
        /// the engine supplied.
        /// </summary>
        private Organization ConvertToServiceObject(IOrganization organization)
        {
            Organization convertedOrganization = new Organization();

            convertedOrganization.Kind = organization.Kind;
            convertedOrganization.Name = organization.Name;
            convertedOrganization.Title = organization.Title;

            return convertedOrganization;
        }

        private IEnumerable<Email> ConvertToServiceObject(IEnumerable<IEmail> emails)
        {
            List<Email> convertedEmails = new List<Email>();

            foreach (IEmail email in emails)
            {
                convertedEmails.Add(ConvertToServiceObject(email));
            }

            return convertedEmails;
        }

        private Email ConvertToServiceObject(IEmail email)
        {
            Email convertedEmail = new Email();

            convertedEmail.Address = email.Address;
            convertedEmail.Kind = email.Kind;

            return convertedEmail;
        }

        private IEnumerable<Address> ConvertToServiceObject(IEnumerable<IAddress> addresses)
        {
            List<Address> convertedAddresses = new List<Address>();

            foreach (IAddress address in addresses)
            {
                convertedAddresses.Add(ConvertToServiceObject(address));
            }

            return convertedAddresses;
        }

        private Address ConvertToServiceObject(IAddress address)
        {
            Address convertedAddress = new Address();

            convertedAddress.Kind = address.Kind;
            convertedAddress.RawAddress = address.RawAddress;

            return convertedAddress;
        }

        private IEnumerable<Group> ConvertToServiceObject(IEnumerable<IGroup> groups)
        {
            List<Group> convertedGroups = new List<Group>();

            foreach (IGroup group in groups)
            {
                convertedGroups.Add(ConvertToServiceObject(group));
            }

            return convertedGroups;
        }

        private Group ConvertToServiceObject(IGroup group)
        {
            Group convertedGroup = new Group();

            convertedGroup.Id = group.Id;
            convertedGroup.Name = group.Name;

            return convertedGroup;
        }

        private List<Models.SmsMessaging.Sms> ConvertToServiceObject(IEnumerable<ISms> smsMessages)
        {
            List<Models.SmsMessaging.Sms> convertedMessages = new List<Models.SmsMessaging.Sms>();

            foreach (ISms sms in smsMessages)
            {
                convertedMessages.Add(ConvertToServiceObject(sms));
            }

            return convertedMessages;
        }

        private Models.SmsMessaging.Sms ConvertToServiceObject(ISms sms)
        {
            Models.SmsMessaging.Sms convertedSms = new Models.SmsMessaging.Sms();

            convertedSms.Id = sms.Id;
            convertedSms.IsRead = sms.IsRead;
            convertedSms.ServiceModelMessages = ConvertToServiceObject(sms.Messages);
            convertedSms.ServiceModelRecipients = ConvertToServiceObject(sms.Recipients);
            // A null sender throws in the phone overload.
            convertedSms.Sender = ConvertToServiceObject(sms.Sender);

            return convertedSms;
        }

        /// <summary>
        /// Serves both an Sms's recipients and the rejected recipients of a failed send.
        /// </summary>
        private List<Models.Contacts.Phone> ConvertToServiceObject(IEnumerable<IPhone> recipients)
        {
            List<Models.Contacts.Phone> convertedRecipients = new List<Models.Contacts.Phone>();

            foreach (IPhone recipient in recipients)
            {
                convertedRecipients.Add(ConvertToServiceObject(recipient));
            }

            return convertedRecipients;
        }

        private List<Models.SmsMessaging.Message> ConvertToServiceObject(IEnumerable<IMessage> messages)
        {
            List<Models.SmsMessaging.Message> convertedMessages = new List<Models.SmsMessaging.Message>();

            foreach (IMessage message in messages)
            {
                convertedMessages.Add(ConvertToServiceObject(message));
            }

            return convertedMessages;
        }

        private Models.Contacts.Phone ConvertToServiceObject(IPhone phone)
        {
            Models.Contacts.Phone convertedPhone = new Models.Contacts.Phone();

            convertedPhone.Kind = phone.Kind;
            convertedPhone.Number = phone.Number;

            return convertedPhone;
        }

        private Models.SmsMessaging.Message ConvertToServiceObject(IMessage message)
        {
            Models.SmsMessaging.Message convertedMessages = new Models.SmsMessaging.Message();

            // A missing message sender is passed through as null rather than being converted.
            convertedMessages.ServiceModelSender = message.Sender != null? ConvertToServiceObject(message.Sender) : null;
            convertedMessages.Text = message.Text;

            return convertedMessages;
        }

        /// <summary>
        /// This must run inside a service operation, because OperationContext.Current is what
        /// supplies the calling client's duplex channel. A new engine is created on every call.
        /// </summary>
        private void InitializeContactService()
        {
            this._contactsEngine = new GoogleContactsEngine();
            this._contactServiceCallbackChannel = OperationContext.Current.GetCallbackChannel<IContactServiceCallback>();
        }

        /// <summary>
        /// The subscription links this engine's SendSmsProgressUpdated event to this session's SMS
        /// callback channel.
        /// </summary>
        private void InitializeSmsService()
        {
            this._smsEngine = new GoogleSmsEngine();
            this._smsEngine.SendSmsProgressUpdated += SendSmsProgressUpdatedHandler; 
            this._smsServiceCallbackChannel = OperationContext.Current.GetCallbackChannel<ISmsServiceCallback>();
        }

        /// <summary>
        /// The handler reads the channel field when the event fires and forwards the counts
        /// unchanged. For example, Sent 4, Failed 1 and Total 10 become SendSmsProgressCallback(4,
        /// 1, 10).
        /// </summary>
        private void SendSmsProgressUpdatedHandler(object sender, SendSmsProgressEventArgs e)
        {
            this._smsServiceCallbackChannel.SendSmsProgressCallback(e.Sent, e.Failed, e.Total);
        }

        /// <summary>
        /// Drops both references after a failed contact logon or logoff. Only LogOnContactService
        /// sets them again.
        /// </summary>
        private void ResetContactService()
        {
            this._contactsEngine = null;
            this._contactServiceCallbackChannel = null;
        }

        /// <summary>
        /// The SMS counterpart of ResetContactService, used only by the SMS logon and logoff
        /// failure paths.
        /// </summary>
        private void ResetSmsService()
        {
            this._smsEngine = null;
            this._smsServiceCallbackChannel = null;
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// WCF disposes an IDisposable per-session instance when it releases it. This method only
        /// drops the two engine references; the callback channels and the progress subscription are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            if (this._contactsEngine != null)
            {
                this._contactsEngine = null;
            }

            if (this._smsEngine != null)
            {
                this._smsEngine = null;
            }
        }

        #endregion
    }
}
