namespace Informant.Services.Models.Contacts
{
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// A phone number as it crosses the wire between the service and its clients.
    /// </summary>
    [DataContract]
    public class Phone : IPhone
    {
        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string Extension { get; set; }
    }
}
