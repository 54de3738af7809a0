namespace Informant.Services.Models.Contacts
{
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// An e-mail address as it crosses the wire between the service and its clients.
    /// </summary>
    [DataContract]
    public class Email : IEmail
    {
        [DataMember]
        public InformationKind Kind { get; set; }

        [DataMember]
        public string Address { get; set; }
    }
}
