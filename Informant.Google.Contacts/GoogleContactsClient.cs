using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using Google.Contacts;
using Google.GData.Client;
using Informant.Contacts;
using Informant.ErrorHandling;

namespace Informant.Google.Contacts
{
    /// <summary>
    /// The Google web protocol client.
    /// </summary>
    public class GoogleContactsClient : IGoogleContactsClient
    {

        private ContactsRequest ContactsRequest
        {
            get
            {
                // The request captures the token held when it is built. LogOff drops it, so the
                // token of the next LogOn builds a new one.
                if (null == _contactsRequest)
                {
                    _contactsRequest = new ContactsRequest(new RequestSettings(_applicationName));
                    _contactsRequest.Service.SetAuthenticationToken(_authToken);
                }
                return _contactsRequest;
            }
        }
        private ContactsRequest _contactsRequest = null;
        private string _authToken = null;
        private IErrorHandler _errorHandler = null;
        /// <summary>
        /// The assembly's full name serves as the application name sent with every request, both
        /// when signing in and when fetching.
        /// </summary>
        private static readonly string _applicationName = Assembly.GetExecutingAssembly().FullName;
        private IEnumerable<IContact> _contactsCache = null;
        private IEnumerable<IGroup> _groupsCache = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="GoogleContactsClient"/> class..
        /// </summary>
        public GoogleContactsClient()
        {
            _errorHandler = new ContactsErrorHandler();
        }

        #region IAuthenticationClient Members
        /// <summary>
        /// Checks if the client is signed into an account or not.
        /// </summary>
        /// <value><c>true</c> if logged on; otherwise, <c>false</c>.</value>
        public bool LoggedOn
        {
           get
            {
                // Being logged on means only that a non-empty token is held. The token is not
                // checked against the server here.
                return !String.IsNullOrEmpty(_authToken);
            }
        }

        /// <summary>
        /// Logs on to the account with the credentials provided.
        /// </summary>
        /// <param name="username">The username to sign on with.</param>
        /// <param name="password">The password to use for signing on.</param>
        /// <returns>The logged on state of the client.</returns>
        public bool LogOn(string username, string password)
        {
            // A separate, credential-bearing request is used only to obtain the token. The cached
            // ContactsRequest is built later from the token alone, without the password.
            ContactsRequest request = new ContactsRequest(new RequestSettings(_applicationName, new GDataCredentials(username, password)));

            try
            {
                // Any of the caught exceptions leaves the token unchanged, so a failed sign-in
                // that follows a successful one keeps the earlier token.
                _authToken = request.Service.QueryAuthenticationToken();
            }
            catch(ArgumentNullException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (GDataRequestException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (InvalidCredentialsException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (CaptchaRequiredException googleException) 
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (AccountDisabledException googleException) 
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            // This is reached only if the error handler returns instead of throwing. An empty
            // token then becomes an AuthenticationException, so the method never returns false.
            if (!LoggedOn)
            {
                throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            }
            return LoggedOn;
        }

        /// <summary>
        /// Logs off from the account.
        /// </summary>
        /// <returns>The logged on state of the client.</returns>
        public bool LogOff()
        {
            // The token, the cached request and the contact and group caches are all cleared, so
            // nothing of this account serves the next one.
            _authToken = null;
            _contactsRequest = null;
            _contactsCache = null;
            _groupsCache = null;
            return !LoggedOn;
        }
        #endregion

        #region IContactsClient Members

        /// <summary>
        /// Retrieves the contacts.
        /// </summary>
        public IEnumerable<IContact> RetrieveAllContacts()
        {
            IEnumerable<IContact> contacts = null;
            try
            {
                // Only a non-null result is cached. When not logged on the server call returns
                // null, the cache stays empty, and the next call tries again.
                if (_contactsCache == null)
                {
                    contacts = RetrieveContactsFromServer();
                    _contactsCache = contacts;
                }
                else
                {
                    contacts = _contactsCache;
                }
                
            } 
            catch (ArgumentNullException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (GDataRequestException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (InvalidCredentialsException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (CaptchaRequiredException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            // Returns null when not logged on, or when a caught exception reaches the handler and
            // the handler returns.
            return contacts;
        }

        /// <summary>
        /// Retrieves the groups.
        /// </summary>
        public IEnumerable<IGroup> RetrieveAllGroups()
        {
            IEnumerable<IGroup> groups = null;
            try
            {
                // Contact creation calls this to resolve memberships, so the first contact fetch
                // also fills the group cache.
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
            catch (ArgumentNullException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (GDataRequestException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (InvalidCredentialsException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            catch (CaptchaRequiredException googleException)
            {
                _errorHandler.MakeExceptionClientFriendly(googleException);
            }
            // As with contacts, this returns null when not logged on or after a handled exception.
            return groups;
        }

        /// <summary>
        /// Retrieves the contacts from server.
        /// </summary>
        private IEnumerable<IContact> RetrieveContactsFromServer()
        {
            IEnumerable<IContact> contacts = null;
            if (LoggedOn)
            {
                // The settings are applied before every full fetch so that the query reads all
                // entries rather than a single page.
                ModifyRequesterSettings();
                // Each contact's memberships are resolved through RetrieveAllGroups, so groups are
                // fetched from the server here the first time if not already cached.
                contacts = CreateContacts(ContactsRequest.GetContacts().Entries.ToList<global::Google.Contacts.Contact>());
            }
            return contacts;
        }

        /// <summary>
        /// Creates the contacts.
        /// </summary>
        /// <param name="googleContacts">The google contacts.</param>
        private IEnumerable<IContact> CreateContacts(IEnumerable<global::Google.Contacts.Contact> googleContacts)
        {
            List<IContact> iContacts = new List<IContact>();
            if (googleContacts != null)
            {
                foreach (global::Google.Contacts.Contact googleContact in googleContacts)
                {
                    iContacts.Add(CreateContact(googleContact));
                }
            }
            return iContacts;
        }

        /// <summary>
        /// Creates the contact.
        /// </summary>
        /// <param name="googleContact">The google contact.</param>
        private IContact CreateContact(global::Google.Contacts.Contact googleContact)
        {
            Contact iContact = new Contact();

            iContact.Id = googleContact.Id;

            // The returned array always has two slots. Both stay null when the title is null or
            // empty.
            string[] firstAndLastName = GetFirstAndLastNameFromGoogleFormattedName(googleContact.Title);
            iContact.FirstName = firstAndLastName[0];
            iContact.LastName = firstAndLastName[1];
            iContact.Addresses = CreateAddresses(googleContact.PostalAddresses.ToList<global::Google.GData.Extensions.PostalAddress>());
            iContact.Phones = CreatePhones(googleContact.Phonenumbers.ToList<global::Google.GData.Extensions.PhoneNumber>());
            iContact.Emails = CreateEmails(googleContact.Emails.ToList<global::Google.GData.Extensions.EMail>());
            iContact.Groups = CreateGroups(googleContact.GroupMembership.ToList<global::Google.GData.Contacts.GroupMembership>());
            iContact.Organizations = CreateOrganizations(googleContact.Organizations.ToList<global::Google.GData.Extensions.Organization>());
            
            return iContact;
        }

        /// <summary>
        /// Gets the first and last name from google formatted name.
        /// </summary>
        /// <param name="googleContactFormattedName">The google contact formatted name.</param>
        private string[] GetFirstAndLastNameFromGoogleFormattedName(string googleContactFormattedName)
        {
            string[] firstAndLastName = new String[2];

            if (!String.IsNullOrEmpty(googleContactFormattedName))
            {
                string[] possibleSplitStrings = null;

                int firstNameIndex = 0;
                int lastNameIndex = 0;
                
                // A comma means "Last, First". For example, "Doe, John" gives first "John" and
                // last "Doe". Otherwise the form is "First Last", so "John Doe" gives first "John"
                // and last "Doe".
                if (googleContactFormattedName.Contains(','))
                {
                    possibleSplitStrings = new string[] { "," };
                    firstNameIndex = 1;
                    lastNameIndex = 0;
                }
                else
                {
                    possibleSplitStrings = new string[] { " " };
                    firstNameIndex = 0;
                    lastNameIndex = 1;
                }

                string[] split = googleContactFormattedName.Split(possibleSplitStrings, StringSplitOptions.RemoveEmptyEntries);

                // With anything other than exactly two parts, the first part becomes the first
                // name and the whole trimmed title becomes the last name. For example, "John Q
                // Doe" gives first "John" and last "John Q Doe", and "Doe," gives first "Doe" and
                // last "Doe,". A title of blanks leaves both null.
                if (split.Count() == 2)
                {
                    firstAndLastName[0] = split[firstNameIndex].Trim();
                    firstAndLastName[1] = split[lastNameIndex].Trim();
                }
                else if (split.Count() > 0)
                {
                    firstAndLastName[0] = split[Math.Min(firstNameIndex, split.Count() - 1)].Trim();
                    firstAndLastName[1] = googleContactFormattedName.Trim();
                }
            }
            return firstAndLastName;
        }

        /// <summary>
        /// Creates the addresses.
        /// </summary>
        /// <param name="googleAddresses">The google addresses.</param>
        private IEnumerable<IAddress> CreateAddresses(IEnumerable<global::Google.GData.Extensions.PostalAddress> googleAddresses)
        {
            List<IAddress> iAddresses = new List<IAddress>();
            if (googleAddresses != null)
            {
                foreach (global::Google.GData.Extensions.PostalAddress googleAddress in googleAddresses)
                {
                    iAddresses.Add(CreateAddress(googleAddress));
                }
            }
            return iAddresses;
        }

        /// <summary>
        /// Creates the address.
        /// </summary>
        /// <param name="googleAddress">The google address.</param>
        private IAddress CreateAddress(global::Google.GData.Extensions.PostalAddress googleAddress)
        {
            Address iAddress = new Address();
            // Relations are matched by their case-insensitive suffix, so any relation ending in
            // "home" counts as Home. Checks run in the order Home, Custom, Work; a null or empty
            // relation, as on an address with a custom label, maps to Work.
            if (String.IsNullOrEmpty(googleAddress.Rel))
            {
                iAddress.Kind = InformationKind.Work;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Home.ToString().ToLower()))
            {
                iAddress.Kind = InformationKind.Home;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Custom.ToString().ToLower()))
            {
                iAddress.Kind = InformationKind.Custom;
            }
            else if (googleAddress.Rel.ToLower().EndsWith(InformationKind.Work.ToString().ToLower()))
            {
                iAddress.Kind = InformationKind.Work;
            }
            else 
            {
                // Any relation that does not match, including one ending in "none", is treated as
                // Work.
                iAddress.Kind = InformationKind.Work;
            }

            iAddress.RawAddress = googleAddress.Value;

            return iAddress;
        }

        /// <summary>
        /// Creates the emails.
        /// </summary>
        /// <param name="googleEmails">The google emails.</param>
        private IEnumerable<IEmail> CreateEmails(IEnumerable<global::Google.GData.Extensions.EMail> googleEmails)
        {
            List<IEmail> iEmails = new List<IEmail>();
            if (googleEmails != null)
            {
                foreach (global::Google.GData.Extensions.EMail googleEmail in googleEmails)
                {
                    iEmails.Add(CreateEmail(googleEmail));
                }
            }
            return iEmails;
        }

        /// <summary>
        /// Creates the email.
        /// </summary>
        /// <param name="googleEmail">The google email.</param>
        private IEmail CreateEmail(global::Google.GData.Extensions.EMail googleEmail)
        {
            Email iEmail = new Email();
            iEmail.Kind = ConvertToInformationKind(googleEmail.Rel);
            iEmail.Address = googleEmail.Address;
            return iEmail;
        }

        /// <summary>
        /// Creates the phones.
        /// </summary>
        /// <param name="googlePhones">The google phones.</param>
        private IEnumerable<IPhone> CreatePhones(IEnumerable<global::Google.GData.Extensions.PhoneNumber> googlePhones)
        {
            List<IPhone> iPhones = new List<IPhone>();
            if (googlePhones != null)
            {
                foreach (global::Google.GData.Extensions.PhoneNumber googlePhone in googlePhones)
                {
                    iPhones.Add(CreatePhone(googlePhone));
                }
            }
            return iPhones;
        }

        /// <summary>
        /// Creates the phone.
        /// </summary>
        /// <param name="googlePhone">The google phone.</param>
        private IPhone CreatePhone(global::Google.GData.Extensions.PhoneNumber googlePhone)
        {
            Phone iPhone = new Phone();
            iPhone.Kind = ConvertToInformationKind(googlePhone.Rel);

            // The cleaned number is split on "x". For example, "+1 (555) 123-4567 ext 89" becomes
            // "5551234567x89", giving number "5551234567" and extension "89". With more than one
            // "x", only the number part is kept.
            string[] split = RemovePhoneNumberFormatting(googlePhone.Value).Split('x');
            // Split always returns at least one element, so the number is always set, even if to
            // an empty string.
            if (split.Count() > 0)
            {
                iPhone.Number = split[0];
                if (split.Count() == 2)
                {
                    iPhone.Extension = split[1];
                }
            }
            return iPhone;
        }

        /// <summary>
        /// Removes the phone number formatting.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        private string RemovePhoneNumberFormatting(string phoneNumber)
        {
            string formatted = phoneNumber.Replace(" ", String.Empty);
            formatted = formatted.Replace("(", String.Empty);
            formatted = formatted.Replace(")", String.Empty);
            formatted = formatted.Replace("-", String.Empty);
            formatted = formatted.Replace("+", String.Empty);
            formatted = formatted.Replace(".", String.Empty);
            formatted = formatted.Replace("/", String.Empty);
            formatted = formatted.Replace(@"\", String.Empty);
            // Spaces are already gone at this point, so "ext" here matches text such as "ext 89"
            // after spaces have been removed.
            formatted = formatted.Replace("ext", "x");
            // A single leading "1" is dropped, so "15551234567" becomes "5551234567". Any number
            // whose cleaned form begins with 1 loses that digit.
            if (formatted.StartsWith("1"))
            {
                formatted = formatted.Substring(1);
            }
            return formatted;
        }

        /// <summary>
        /// Creates the organizations.
        /// </summary>
        /// <param name="googleOrganizations">The google organizations.</param>
        private IEnumerable<IOrganization> CreateOrganizations(IEnumerable<global::Google.GData.Extensions.Organization> googleOrganizations)
        {
            List<IOrganization> iOrganizations = new List<IOrganization>();
            if (googleOrganizations != null)
            {
                foreach (global::Google.GData.Extensions.Organization googleOrganization in googleOrganizations)
                {
                    iOrganizations.Add(CreateOrganization(googleOrganization));
                }
            }
            return iOrganizations;
        }

        /// <summary>
        /// Creates the organization.
        /// </summary>
        /// <param name="googleOrganization">The google organization.</param>
        private IOrganization CreateOrganization(global::Google.GData.Extensions.Organization googleOrganization)
        {
            Organization iOrganization = new Organization();
            iOrganization.Name = googleOrganization.Name;
            iOrganization.Title = googleOrganization.Title;
            iOrganization.Kind = ConvertToInformationKind(googleOrganization.Rel);
            return iOrganization;
        }

        /// <summary>
        /// Retrieves the groups from server.
        /// </summary>
        private IEnumerable<IGroup> RetrieveGroupsFromServer()
        {
            IEnumerable<IGroup> groups = null;
            if (LoggedOn)
            {
                ModifyRequesterSettings();
                groups = CreateGroups(ContactsRequest.GetGroups().Entries.ToList<global::Google.Contacts.Group>());
            }
            return groups;
        }

        /// <summary>
        /// Creates the groups.
        /// </summary>
        /// <param name="googleGroupMemberships">The google group memberships.</param>
        private IEnumerable<IGroup> CreateGroups(IEnumerable<global::Google.GData.Contacts.GroupMembership> googleGroupMemberships)
        {
            List<IGroup> iGroups = new List<IGroup>();
            if (googleGroupMemberships != null)
            {
                foreach (global::Google.GData.Contacts.GroupMembership group in googleGroupMemberships)
                {
                    // Each membership is compared against the full group list, matching its HRef
                    // to a group Id exactly. The first match wins, and a membership with no
                    // matching group is dropped.
                    foreach (Informant.Contacts.IGroup iGroup in RetrieveAllGroups())
                    {
                        // This compares the strings by value, so Id and HRef must use identical
                        // text for a match.
                        if (group.HRef == iGroup.Id)
                        {
                            iGroups.Add(iGroup);
                            break;
                        }
                    }
                }
            }
            return iGroups;
        }

        /// <summary>
        /// Creates the groups.
        /// </summary>
        /// <param name="googleGroups">The google groups.</param>
        private IEnumerable<IGroup> CreateGroups(IEnumerable<global::Google.Contacts.Group> googleGroups)
        {
            List<IGroup> iGroups = new List<IGroup>();
            if (googleGroups != null)
            {
                foreach (global::Google.Contacts.Group googleGroup in googleGroups)
                {
                    iGroups.Add(CreateGroup(googleGroup));
                }
            }
            return iGroups;
        }

        /// <summary>
        /// Creates the group.
        /// </summary>
        /// <param name="googleGroup">The google group.</param>
        private IGroup CreateGroup(global::Google.Contacts.Group googleGroup)
        {
            Group iGroup = new Group();
            string title = "System Group: ";
            iGroup.Id = googleGroup.Id;
            // The server's system-group prefix is removed so the name reads as shown to users. For
            // example, "System Group: My Contacts" becomes "My Contacts". The prefix check is
            // case-sensitive.
            iGroup.Name = googleGroup.Title.StartsWith(title) ? googleGroup.Title.Substring(title.Length) : googleGroup.Title;
            return iGroup;
        }

        /// <summary>
        /// Converts to information kind.
        /// </summary>
        /// <param name="googleRelationship">The google relationship.</param>
        private InformationKind ConvertToInformationKind(string googleRelationship)
        {
            // A null or empty relation maps to Work.
            InformationKind kind;
            if (String.IsNullOrEmpty(googleRelationship))
            {
                kind = InformationKind.Work;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Fax.ToString().ToLower()))
            {
                kind = InformationKind.Fax;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Home.ToString().ToLower()))
            {
                kind = InformationKind.Home;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Mobile.ToString().ToLower()))
            {
                kind = InformationKind.Mobile;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Custom.ToString().ToLower()))
            {
                kind = InformationKind.Custom;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.None.ToString().ToLower()))
            {
                kind = InformationKind.None;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Pager.ToString().ToLower()))
            {
                kind = InformationKind.Pager;
            }
            else if (googleRelationship.ToLower().EndsWith(InformationKind.Work.ToString().ToLower()))
            {
                kind = InformationKind.Work;
            }
            else
            {
                kind = InformationKind.Work;
            }

            return kind;
        }

        /// <summary>
        /// Modifies google settings for retrieving contacts and groups.
        /// </summary>
        private void ModifyRequesterSettings()
        {
            // These settings are written to the shared cached request and stay in effect for every
            // later query made through it.
            ContactsRequest.Settings.AutoPaging = true;
            ContactsRequest.Settings.PageSize = -1;
            ContactsRequest.Settings.Maximum = -1;
        }

        /// <summary>
        /// Modifies the requester settings.
        /// </summary>
        /// <param name="autoPaging">if set to <c>true</c> [auto paging].</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="maximum">The maximum.</param>
        private void ModifyRequesterSettings(bool autoPaging, int pageSize, int maximum)
        {
            ContactsRequest.Settings.AutoPaging = autoPaging;
            ContactsRequest.Settings.PageSize = pageSize;
            // The maximum is never allowed below the page size. For example, maximum 10 with page
            // size 25 stores 25, and maximum 40 with page size 25 stores 40.
            ContactsRequest.Settings.Maximum = maximum > pageSize ? maximum : pageSize;
        }
        #endregion
    }// End of GoogleContactsClient
}// End of namespace
