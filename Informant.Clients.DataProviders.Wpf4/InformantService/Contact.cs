/*
 * Client-side data contracts for a contact and its parts. They carry the service's contract names
 * and namespace, so the DataContractSerializer reads and writes the same XML as the service's
 * contact models. Contact keeps its details in five serialized List properties. The IContact
 * properties return those same lists and, when set, rebuild them from entries of this file's own
 * types. Group, Phone, Address, Email and Organization carry only serialized values.
 */
namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Informant.Contacts;


    /// <summary>
    /// Client side of the service's contact models; the interface members read and replace the
    /// ServiceModel lists that cross the wire.
    /// </summary>
    [DataContract(Name="Contact", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Contact : IContact {

        /// <summary>
        /// Each member takes its property name as its data member name. Renaming a property here or
        /// on the service side leaves that member unread, so it stays null after deserialization.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public List<Address> ServiceModelAddresses { get; set; }

        [DataMember]
        public List<Email> ServiceModelEmails { get; set; }

        [DataMember]
        public List<Group> ServiceModelGroups { get; set; }

        [DataMember]
        public List<Organization> ServiceModelOrganizations { get; set; }

        [DataMember]
        public List<Phone> ServiceModelPhones { get; set; }

        /// <summary>
        /// The getter hands back the serialized list itself, which is null until something sets it.
        /// The setter keeps only entries of this file's Address type: given one Address and one
        /// other IAddress implementation, ServiceModelAddresses becomes a new list of one. A null
        /// value makes OfType throw ArgumentNullException.
        /// </summary>
        public IEnumerable<IAddress> Addresses {
            get { return this.ServiceModelAddresses; }
            set { this.ServiceModelAddresses = value.OfType<Address>().ToList(); }
        }

        public IEnumerable<IEmail> Emails {
            get { return this.ServiceModelEmails; }
            set { this.ServiceModelEmails = value.OfType<Email>().ToList(); }
        }

        public IEnumerable<IGroup> Groups {
            get { return this.ServiceModelGroups; }
            set { this.ServiceModelGroups = value.OfType<Group>().ToList(); }
        }

        public IEnumerable<IOrganization> Organizations {
            get { return this.ServiceModelOrganizations; }
            set { this.ServiceModelOrganizations = value.OfType<Organization>().ToList(); }
        }

        /// <summary>
        /// Phones follows the same rule as Addresses: when set, Phone entries of any other type,
        /// such as the service's own Phone, are dropped.
        /// </summary>
        public IEnumerable<IPhone> Phones {
            get { return this.ServiceModelPhones; }
            set { this.ServiceModelPhones = value.OfType<Phone>().ToList(); }
        }
    }

    /// <summary>
    /// The contract name and namespace match the service's Group, so group lists sent by the
    /// service deserialize into this type.
    /// </summary>
    [DataContract(Name="Group", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Group : IGroup {

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Name="Phone", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Phone : IPhone {

        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string Extension { get; set; }
    }

    [DataContract(Name="Address", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Address : IAddress {

        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string RawAddress { get; set; }
    }

    [DataContract(Name="Email", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Email : IEmail {

        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Address { get; set; }
    }

    [DataContract(Name="Organization", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Models.Contacts")]
    public class Organization : IOrganization {

        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
