namespace Informant.Services.Models.Contacts
{
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// A postal address as it crosses the wire between the service and its clients.
    /// </summary>
    [DataContract]
    public class Address : IAddress
    {
        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string RawAddress { get; set; }
    }
}
