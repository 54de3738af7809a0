/*
 * Backs the IContact properties with five serialized ServiceModel sequences. Reading an interface
 * property returns the stored sequence itself, which is null until something sets it. Setting one
 * stores a new List.
 */
namespace Informant.Services.Models.Contacts
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// Only the ServiceModel members cross the wire; the interface members read and replace the
    /// same lists, keeping the entries that are models of this assembly.
    /// </summary>
    [DataContract]
    public class Contact : IContact
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        /// <summary>
        /// These are declared as IEnumerable, so they can hold the List the setters build or any
        /// sequence the serializer or a caller assigns.
        /// </summary>
        [DataMember]
        public IEnumerable<Address> ServiceModelAddresses { get; set; }

        [DataMember]
        public IEnumerable<Email> ServiceModelEmails { get; set; }

        [DataMember]
        public IEnumerable<Group> ServiceModelGroups { get; set; }

        [DataMember]
        public IEnumerable<Organization> ServiceModelOrganizations { get; set; }

        [DataMember]
        public IEnumerable<Phone> ServiceModelPhones { get; set; }

        /// <summary>
        /// Any IAddress that is not this namespace's Address is dropped: setting [Address a, client
        /// Address b] stores [a]. A null value throws ArgumentNullException from OfType.
        /// </summary>
        public IEnumerable<IAddress> Addresses
        {
            get { return this.ServiceModelAddresses; }
            set { this.ServiceModelAddresses = value.OfType<Address>().ToList(); }
        }

        public IEnumerable<IEmail> Emails
        {
            get { return this.ServiceModelEmails; }
            set { this.ServiceModelEmails = value.OfType<Email>().ToList(); }
        }

        public IEnumerable<IGroup> Groups
        {
            get { return this.ServiceModelGroups; }
            set { this.ServiceModelGroups = value.OfType<Group>().ToList(); }
        }

        public IEnumerable<IOrganization> Organizations
        {
            get { return this.ServiceModelOrganizations; }
            set { this.ServiceModelOrganizations = value.OfType<Organization>().ToList(); }
        }

        /// <summary>
        /// Phones applies the same filter, so only this namespace's Phone survives a set.
        /// </summary>
        public IEnumerable<IPhone> Phones
        {
            get { return this.ServiceModelPhones; }
            set { this.ServiceModelPhones = value.OfType<Phone>().ToList(); }
        }
    }
}
