/*
 * Signs in to a Google account through the GData contacts client and converts its contact and
 * group feeds into the program's common contact models. LogOn exchanges username and password for
 * an authentication token, the first later feed request builds a ContactsRequest from that token,
 * and LogOff clears the token, the request and both caches. Contacts and groups are each fetched
 * once with paging settings applied, then served from cache. Converting a contact's group
 * memberships goes through the group list, so retrieving contacts can also fetch and cache groups.
 * Caught client failures are handed to a ContactsErrorHandler, which turns them into client-facing
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Informant.ErrorHandling;
using Google.Contacts;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;
using Informant.Contacts;
using Informant.Engines;
using Informant.Engines.Authentication;
using Informant.Engines.Contacts;
using CommonModels = Informant.Services.Models;
using SecurityAuthentication = System.Security.Authentication;

namespace Informant.Engines.Google.Contacts
{
    public class GoogleContactsEngine : IContactsEngine, IAuthenticationEngine
    {
        /// <summary>
        /// Prefix that CreateGroup removes from the start of a group title before using it as the
        /// group's name.
        /// </summary>
        private const string SystemGroupFlag = "System Group: ";

        /// <summary>
        /// The full assembly name is passed as the application name to every RequestSettings built
        /// here, both for the logon request and for the cached feed request.
        /// </summary>
        static readonly string ApplicationName = Assembly.GetExecutingAssembly().FullName;

        private ContactsRequest _contactsRequest;

        /// <summary>
        /// Null or empty means logged off. LoggedOn tests only this field, and the ContactsRequest
        /// property reads it once, when it builds the request.
        /// </summary>
        private string _authToken;
        private IErrorHandler _errorHandler;

        /// <summary>
        /// Both caches hold converted lists. The group cache is also read while contacts are being
        /// converted, through RetrieveAllGroups.
        /// </summary>
        private IEnumerable<IContact> _contactsCache;
        private IEnumerable<IGroup> _groupsCache;

        /// <summary>
        /// Built on first use with the token held then; LogOff drops it, so the next LogOn's token
        /// builds a new one.
        /// </summary>
        private ContactsRequest ContactsRequest
        {
            get
            {
                if (_contactsRequest == null)
                {
                    _contactsRequest = new ContactsRequest(new RequestSettings(ApplicationName));
                    _contactsRequest.Service.SetAuthenticationToken(_authToken);
                }

                return _contactsRequest;
            }
        }

        public GoogleContactsEngine()
        {
            // Fixed at construction, so every catch block in this class maps failures through the
            // same handler.
            _errorHandler = new ContactsErrorHandler();
        }

        #region IContactsEngine Members

        public bool LoggedOn
        {
            // Only the token's presence is checked and no request is made, so a token the server
            // no longer accepts still counts as logged on.
            get { return !String.IsNullOrEmpty(_authToken); }
        }

        /// <summary>
        /// Attempts to log on. 
        /// </summary>
        /// <param name="username">Google account username, including the \"@gmail.com\"/\"@googlemail.com\"/&lt;domain&gt;".</param>
        /// <param name="password">Google account password.</param>
        /// <returns>Login success.</returns>
        public bool LogOn(string username, string password)
        {
            // This request exists only to turn the credentials into a token. Feed requests later
            // use the ContactsRequest property, which is built from the token alone.
            ContactsRequest contactsRequest = new ContactsRequest(new RequestSettings(ApplicationName, new GDataCredentials(username, password)));
            
            try
            {
                // On success the new token replaces any earlier one. When the call throws,
                // _authToken keeps whatever value it had before.
                _authToken = contactsRequest.Service.QueryAuthenticationToken();
            }
            catch (ArgumentNullException ex)
            {
                // ContactsErrorHandler throws for the GData exception types caught here, while
                // ArgumentNullException goes on to the base handler.
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (GDataRequestException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (InvalidCredentialsException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (CaptchaRequiredException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (AccountDisabledException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            // If no token is held at this point, the same AuthenticationException is thrown. That
            // covers an empty token from the query and a handler that returned without throwing,
            // so the method never returns false.
            if (LoggedOn == false)
            {
                throw new SecurityAuthentication.AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            }

            return LoggedOn;
        }

        public bool LogOff()
        {
            // The token, the built request and the cached lists all go, so nothing of this
            // account serves the next one.
            _authToken = null;
            _contactsRequest = null;
            _contactsCache = null;
            _groupsCache = null;
            // Always true, because the token was cleared above.
            return (LoggedOn == false);
        }

        public IEnumerable<IContact> RetrieveAllContacts()
        {
            // Stays null if nothing was fetched because the engine is logged off, or if a handler
            // returns without throwing.
            IEnumerable<IContact> contacts = null;
            
            try
            {
                // The cache is filled once and lasts until LogOff, so later server changes are not
                // seen until then. When logged off the result is null and is not cached.
                if (_contactsCache == null)
                {
                    // This first call can also fill the group cache, because converting each
                    // contact's memberships calls RetrieveAllGroups.
                    contacts = RetrieveContactsFromServer();
                    _contactsCache = contacts;
                }
                else
                {
                    contacts = _contactsCache;
                }
            }
            catch (ArgumentNullException ex)
            {
                // Same mapping as in LogOn, but AccountDisabledException is not caught here and
                // reaches the caller unchanged.
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (GDataRequestException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (InvalidCredentialsException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (CaptchaRequiredException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            return contacts;
        }

        public IEnumerable<IGroup> RetrieveAllGroups()
        {
            IEnumerable<IGroup> groups = null;

            try
            {
                // Groups may already be cached before this method is first called directly,
                // because a contact retrieval fills this cache while it resolves memberships.
                if (_groupsCache == null)
                {
                    groups = RetrieveGroupsFromServer();
                    _groupsCache = groups;
                }
                else
                {
                    groups = _groupsCache;
                }
            }
            catch (ArgumentNullException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (GDataRequestException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (InvalidCredentialsException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }
            catch (CaptchaRequiredException ex)
            {
                _errorHandler.MakeExceptionClientFriendly(ex);
            }

            return groups;
        }

        #endregion

        private IEnumerable<IContact> RetrieveContactsFromServer()
        {
            IEnumerable<IContact> contacts = null;

            // When logged off, no request is built and null is returned, so the caller's cache
            // stays empty and the next call tries again.
            if (LoggedOn)
            {
                // The paging settings go on the same cached request that GetContacts then uses.
                ModifyRequesterSettings();
                // ToList reads every entry now, so an error raised while reading the feed comes up
                // inside the caller's try block rather than later.
                contacts = CreateContacts(ContactsRequest.GetContacts().Entries.ToList());
            }

            return contacts;
        }

        #region Contact Creation and Conversion
        /// <summary>
        /// A null input gives an empty list, not null. The same holds for every list builder below
        /// that walks addresses, emails, phones, organizations or groups.
        /// </summary>
        private IEnumerable<IContact> CreateContacts(IEnumerable<Contact> googleContacts)
        {
            List<IContact> contacts = new List<IContact>();

            if (googleContacts != null)
            {
                foreach (Contact googleContact in googleContacts)
                {
                    contacts.Add(CreateContact(googleContact));
                }
            }

            return contacts;
        }

        /// <summary>
        /// Each sub-list is converted on its own. Group conversion is the only step here that calls
        /// RetrieveAllGroups, so it may fetch the group feed.
        /// </summary>
        private IContact CreateContact(Contact googleContact)
        {
            CommonModels.Contacts.Contact contact = new CommonModels.Contacts.Contact();
            contact.Id = googleContact.Id;
            // The split always returns a two-entry array, and either entry may be null.
            string[] firstAndLastName = GetFirstAndLastNameFromGoogleFormattedName(googleContact.Title);
            contact.FirstName = firstAndLastName[0];
            contact.LastName = firstAndLastName[1];
            contact.Addresses = CreateAddresses(googleContact.PostalAddresses.ToList());
            contact.Phones = CreatePhones(googleContact.Phonenumbers.ToList());
            contact.Emails = CreateEmails(googleContact.Emails.ToList());
            contact.Groups = CreateGroups(googleContact.GroupMembership.ToList());
            contact.Organizations = CreateOrganizations(googleContact.Organizations.ToList());
            
            return contact;
        }

        private string[] GetFirstAndLastNameFromGoogleFormattedName(string googleContactFormattedName)
        {
            string[] firstAndLastName = new string[2];
            string[] separators = null;
            int firstNameIndex = 0;
            int lastNameIndex = 0;

            if ((string.IsNullOrEmpty(googleContactFormattedName) == false))
            {
                // A comma means "Last, First" order: "Smith, John" splits into "Smith" and "
                // John", giving first name John and last name Smith. Without a comma, "John Smith"
                // splits on spaces into first name John and last name Smith.
                if (googleContactFormattedName.Contains(','))
                {
                    separators = new string[] { "," };
                    firstNameIndex = 1;
                    lastNameIndex = 0;
                }
                else
                {
                    separators = new string[] { " " };
                    firstNameIndex = 0;
                    lastNameIndex = 1;
                }

                string[] nameParts = googleContactFormattedName.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                // Anything but exactly two parts keeps the first part as first name and the whole
                // trimmed title as last name: "Mary Ann Smith" gives Mary and "Mary Ann Smith",
                // and "Smith," gives Smith and "Smith,". Null, empty or blank titles leave both
                // entries null.
                if (nameParts.Count() == 2)
                {
                    firstAndLastName[0] = nameParts[firstNameIndex].Trim();
                    firstAndLastName[1] = nameParts[lastNameIndex].Trim();
                }
                else if (nameParts.Count() > 0)
                {
                    // Math.Min keeps the index in range when the comma form yields a single part,
                    // where firstNameIndex 1 would overrun the array.
                    firstAndLastName[0] = nameParts[Math.Min(firstNameIndex, nameParts.Count() - 1)].Trim();
                    firstAndLastName[1] = googleContactFormattedName.Trim();
                }
            }
            return firstAndLastName;
        }

        private IEnumerable<IAddress> CreateAddresses(IEnumerable<PostalAddress> googleAddresses)
        {
            List<IAddress> addresses = new List<IAddress>();

            if (googleAddresses != null)
            {
                foreach (PostalAddress googleAddress in googleAddresses)
                {
                    addresses.Add(CreateAddress(googleAddress));
                }
            }

            return addresses;
        }

        private IAddress CreateAddress(PostalAddress googleAddress)
        {
            // Unlike phones, emails and organizations, addresses do not use
            // ConvertToInformationKind and recognise only Home and Work, so a rel ending in
            // "mobile" gives Unknown here.
            CommonModels.Contacts.Address address = new CommonModels.Contacts.Address();

            // The rel value is matched on its ending, so a rel URI ending in "#home" maps to Home;
            // unmatched values, and an address with a label instead of a rel, fall back to Unknown.
            if (string.IsNullOrEmpty(googleAddress.Rel))
            {
                address.Kind = InformationKind.Unknown;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Home.ToString().ToLower()))
            {
                address.Kind = InformationKind.Home;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Work.ToString().ToLower()))
            {
                address.Kind = InformationKind.Work;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Unknown.ToString().ToLower()))
            {
                address.Kind = InformationKind.Unknown;
            }
            else
            {
                address.Kind = InformationKind.Unknown;
            }
            // The value is kept as a single raw string and is not split into parts.
            address.RawAddress = googleAddress.Value;

            return address;
        }

        private IEnumerable<IEmail> CreateEmails(IEnumerable<EMail> googleEmails)
        {
            List<IEmail> emails = new List<IEmail>();

            if (googleEmails != null)
            {
                foreach (var googleEmail in googleEmails)
                {
                    emails.Add(CreateEmail(googleEmail));
                }
            }

            return emails;
        }

        private IEmail CreateEmail(EMail googleEmail)
        {
            // The kind comes from the rel through the shared mapping, and the address string is
            // copied as it is.
            return new CommonModels.Contacts.Email
            {
                Kind = ConvertToInformationKind(googleEmail.Rel),
                Address = googleEmail.Address
            };
        }

        private IEnumerable<IPhone> CreatePhones(IEnumerable<PhoneNumber> googlePhones)
        {
            List<IPhone> phones = new List<IPhone>();

            if (googlePhones != null)
            {
                foreach (PhoneNumber googlePhone in googlePhones)
                {
                    phones.Add(CreatePhone(googlePhone));
                }
            }

            return phones;
        }

        private IPhone CreatePhone(PhoneNumber googlePhone)
        {
            CommonModels.Contacts.Phone phone = new CommonModels.Contacts.Phone();
            phone.Kind = ConvertToInformationKind(googlePhone.Rel);
            // Example: "+1 (555) 123-4567 ext 89" is cleaned to "5551234567x89", which splits into
            // number 5551234567 and extension 89.
            string[] numberAndExtension = RemovePhoneNumberFormatting(googlePhone.Value).Split('x');
            if (numberAndExtension.Count() > 0)
            {
                phone.Number = numberAndExtension[0];
                // With more than one 'x', only the first piece becomes the number and no extension
                // is set.
                if (numberAndExtension.Count() == 2)
                {
                    phone.Extension = numberAndExtension[1];
                }
            }
            return phone;
        }

        private string RemovePhoneNumberFormatting(string phoneNumber)
        {
            string cleanedPhoneNumber = phoneNumber.Replace(" ", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace("(", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace(")", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace("-", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace("+", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace(".", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace("/", string.Empty);
            cleanedPhoneNumber = cleanedPhoneNumber.Replace(@"\", string.Empty);
            // Replace is case-sensitive, so only a lowercase "ext" becomes the x separator, and
            // "Ext" stays in the number.
            cleanedPhoneNumber = cleanedPhoneNumber.Replace("ext", "x");

            // Exactly one leading 1 is dropped, so "15551234567" and "+1 555 123 4567" both give
            // "5551234567". Any number that begins with 1 loses that digit.
            if (cleanedPhoneNumber.StartsWith("1"))
            {
                cleanedPhoneNumber = cleanedPhoneNumber.Substring(1);
            }

            return cleanedPhoneNumber;
        }
        
        private IEnumerable<IOrganization> CreateOrganizations(IEnumerable<Organization> googleOrganizations)
        {
            List<IOrganization> organizations = new List<IOrganization>();

            if (googleOrganizations != null)
            {
                foreach (var googleOrganization in googleOrganizations)
                {
                    organizations.Add(CreateOrganization(googleOrganization));
                }
            }

            return organizations;
        }

        private IOrganization CreateOrganization(Organization googleOrganization)
        {
            // Name and title are copied directly, and the kind is mapped from the rel like phones
            // and emails.
            return new CommonModels.Contacts.Organization
            {
                Name = googleOrganization.Name,
                Title = googleOrganization.Title,
                Kind = ConvertToInformationKind(googleOrganization.Rel)
            };
        }
        #endregion

        #region Group Creation and Conversion        
        /// <summary>
        /// Mirrors RetrieveContactsFromServer: null when logged off, otherwise the cached request
        /// is given the paging settings and the whole group feed is read with ToList.
        /// </summary>
        private IEnumerable<IGroup> RetrieveGroupsFromServer()
        {
            IEnumerable<IGroup> groups = null;

            if (LoggedOn)
            {
                ModifyRequesterSettings();
                groups = CreateGroups(ContactsRequest.GetGroups().Entries.ToList());
            }

            return groups;
        }

        /// <summary>
        /// This method actually uses a list of filtered (from the complete retrieve contact group list)
        /// IGroups to determine group membership. It was neccessary because the list of 
        /// @link GroupMembership@ objects doesn't provide the Title of the member group. The only other way to match it up is via an 
        /// Id which, though present in both objects, is generated in a different hashing scheme apparently.
        /// </summary>
        /// <param name="googleGroupMemberships"></param>
        /// <returns></returns>
        private IEnumerable<IGroup> CreateGroups(IEnumerable<GroupMembership> googleGroupMemberships)
        {
            List<IGroup> groups = new List<IGroup>();

            if (googleGroupMemberships != null)
            {
                foreach (GroupMembership googleGroupMembership in googleGroupMemberships)
                {
                    // After the first call RetrieveAllGroups serves from cache, so each membership
                    // costs a linear scan of the cached groups. A membership that matches no group
                    // is dropped.
                    foreach (var group in RetrieveAllGroups())
                    {
                        // Matching is exact string equality between the membership's HRef and the
                        // Id copied from the group entry in CreateGroup.
                        if (googleGroupMembership.HRef == group.Id)
                        {
                            groups.Add(group);
                            break; //ref of google group id only appears one time in list of all groups.
                        }
                    }
                }
            }

            return groups;
        }

        /// <summary>
        /// Converts the group feed's own entries. The overload above instead resolves a contact's
        /// memberships against these converted groups.
        /// </summary>
        private IEnumerable<IGroup> CreateGroups(IEnumerable<Group> googleGroups)
        {
            List<IGroup> groups = new List<IGroup>();

            if (googleGroups != null)
            {
                foreach (Group googleGroup in googleGroups)
                {
                    groups.Add(CreateGroup(googleGroup));
                }
            }

            return groups;
        }

        private IGroup CreateGroup(Group googleGroup)
        {
            // A title such as "System Group: Friends" becomes "Friends", and any other title is
            // used unchanged.
            return new CommonModels.Contacts.Group
            {
                Id = googleGroup.Id,
                Name = (googleGroup.Title.StartsWith(SystemGroupFlag)) ? googleGroup.Title.Substring(SystemGroupFlag.Length) : googleGroup.Title,
            };
        }
        #endregion

        /// <summary>
        /// Both sides are lowercased, and the checks run in a fixed order where the first matching
        /// ending wins. A rel ending in "work_mobile" gives Mobile, and one ending in "home_fax"
        /// gives Fax, since it ends in none of "mobile", "home", "main" or "work".
        /// </summary>
        private InformationKind ConvertToInformationKind(string googleRelationship)
        {
            InformationKind convertedInformationKind;

            if (string.IsNullOrEmpty(googleRelationship))
            {
                convertedInformationKind = InformationKind.Unknown;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Mobile.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Mobile;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Home.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Home;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Main.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Main;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Work.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Work;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Fax.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Fax;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Custom.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Custom;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Unknown.ToString().ToLower()))
            {
                convertedInformationKind = InformationKind.Unknown;
            }
            else
            {
                convertedInformationKind = InformationKind.Unknown;
            }

            return convertedInformationKind;
        }

        private void ModifyRequesterSettings()
        {
            // Applied to the cached request before each feed query, both retrieval paths call this
            // overload. AutoPaging lets Entries continue through the feed's later pages.
            this.ContactsRequest.Settings.AutoPaging = true;
            this.ContactsRequest.Settings.PageSize = -1;
            this.ContactsRequest.Settings.Maximum = -1;
        }

        /// <summary>
        /// Maximum is raised to at least pageSize: (true, 25, 10) sets Maximum to 25, while (true,
        /// 25, 100) keeps 100.
        /// </summary>
        private void ModifyRequesterSettings(bool autoPaging, int pageSize, int maximum)
        {
            this.ContactsRequest.Settings.AutoPaging = autoPaging;
            this.ContactsRequest.Settings.PageSize = pageSize;
            this.ContactsRequest.Settings.Maximum = (maximum > pageSize) ? maximum : pageSize;
        }
    }
}
