namespace Informant.Services.Models.Contacts
{
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// An organization as it crosses the wire between the service and its clients.
    /// </summary>
    [DataContract]
    public class Organization : IOrganization
    {
        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
