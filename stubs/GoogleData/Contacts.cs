// Stand-in for the Google Data client library (see Client.cs): the contacts request and the feed
// entries, read from the Atom feeds that the server returns.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;
using GroupMembership = Google.GData.Contacts.GroupMembership;

namespace Google.Contacts
{
    public class ContactsRequest
    {
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        static readonly XNamespace GData = "http://schemas.google.com/g/2005";
        static readonly XNamespace GContact = "http://schemas.google.com/contact/2008";

        public ContactsRequest(RequestSettings settings)
        {
            Settings = settings;
            Service = new Service(settings);
        }

        public Service Service { get; private set; }

        public RequestSettings Settings { get; private set; }

        public Feed<Contact> GetContacts()
        {
            return new Feed<Contact>(GetEntries("m8/feeds/contacts/default/full").Select(entry => new Contact
            {
                Id = (string)entry.Element(Atom + "id"),
                Title = (string)entry.Element(Atom + "title"),
                Emails = entry.Elements(GData + "email")
                    .Select(e => new EMail { Rel = (string)e.Attribute("rel"), Address = (string)e.Attribute("address") }).ToList(),
                Phonenumbers = entry.Elements(GData + "phoneNumber")
                    .Select(e => new PhoneNumber { Rel = (string)e.Attribute("rel"), Value = e.Value }).ToList(),
                PostalAddresses = entry.Elements(GData + "postalAddress")
                    .Select(e => new PostalAddress { Rel = (string)e.Attribute("rel"), Value = e.Value }).ToList(),
                Organizations = entry.Elements(GData + "organization")
                    .Select(e => new Organization { Rel = (string)e.Attribute("rel"), Name = (string)e.Element(GData + "orgName"), Title = (string)e.Element(GData + "orgTitle") }).ToList(),
                GroupMembership = entry.Elements(GContact + "groupMembershipInfo")
                    .Select(e => new GroupMembership { HRef = (string)e.Attribute("href") }).ToList()
            }).ToList());
        }

        public Feed<Group> GetGroups()
        {
            return new Feed<Group>(GetEntries("m8/feeds/groups/default/full").Select(entry => new Group
            {
                Id = (string)entry.Element(Atom + "id"),
                Title = (string)entry.Element(Atom + "title")
            }).ToList());
        }

        /// <summary>
        /// Reads the first page and, with AutoPaging, each next page, up to Maximum entries.
        /// </summary>
        IEnumerable<XElement> GetEntries(string path)
        {
            // Every page is read here before any entry is returned, unlike the Google Data
            // library, whose feed reads the next page only as enumeration reaches it.
            var entries = new List<XElement>();
            string url = Service.Address(path) + (Settings.PageSize > 0 ? "?max-results=" + Settings.PageSize : string.Empty);
            while (url != null && (Settings.Maximum <= 0 || entries.Count < Settings.Maximum))
            {
                XElement feed = XElement.Parse(Service.Get(url));
                entries.AddRange(feed.Elements(Atom + "entry"));
                url = Settings.AutoPaging
                    ? feed.Elements(Atom + "link").Where(link => (string)link.Attribute("rel") == "next").Select(link => (string)link.Attribute("href")).FirstOrDefault()
                    : null;
            }
            return Settings.Maximum > 0 ? entries.Take(Settings.Maximum) : entries;
        }
    }

    public class Contact
    {
        public string Id { get; set; }

        /// <summary>
        /// The contact's full name, as the user typed it.
        /// </summary>
        public string Title { get; set; }

        public IEnumerable<EMail> Emails { get; set; }

        public IEnumerable<PhoneNumber> Phonenumbers { get; set; }

        public IEnumerable<PostalAddress> PostalAddresses { get; set; }

        public IEnumerable<Organization> Organizations { get; set; }

        public IEnumerable<GroupMembership> GroupMembership { get; set; }
    }

    public class Group
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}

namespace Google.GData.Contacts
{
    /// <summary>
    /// HRef is the Id of the group the contact belongs to.
    /// </summary>
    public class GroupMembership
    {
        public string HRef { get; set; }
    }
}

namespace Google.GData.Extensions
{
    /// <summary>
    /// Rel is a URI whose fragment names the kind, such as "http://schemas.google.com/g/2005#home".
    /// </summary>
    public class EMail
    {
        public string Rel { get; set; }

        public string Address { get; set; }
    }

    public class PhoneNumber
    {
        public string Rel { get; set; }

        public string Value { get; set; }
    }

    public class PostalAddress
    {
        public string Rel { get; set; }

        public string Value { get; set; }
    }

    public class Organization
    {
        public string Rel { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }
    }
}
