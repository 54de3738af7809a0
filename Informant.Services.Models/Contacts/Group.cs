namespace Informant.Services.Models.Contacts
{
    using System.Runtime.Serialization;
    using Informant.Contacts;

    /// <summary>
    /// A contact group as it crosses the wire between the service and its clients.
    /// </summary>
    [DataContract]
    public class Group : IGroup
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
