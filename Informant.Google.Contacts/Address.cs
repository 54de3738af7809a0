using Informant.Contacts;

namespace Informant.Google.Contacts
{
    /// <summary>
    /// The basic information for an Google Address contact.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Address : IAddress
    {
        /// <summary>
        /// Gets or sets the kind of address ex: Home, Work, Custom, None.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Informant.Contacts.InformationKind Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        /// <summary>
        /// Backing field for Kind, set by the client from the address's relation. Unmatched
        /// relations arrive here as Work.
        /// </summary>
        private Informant.Contacts.InformationKind _kind;

        /// <summary>
        /// Gets or sets the raw unprocessed Address string.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string RawAddress
        {
            get { return _rawAddress; }
            set { _rawAddress = value; }
        }
        /// <summary>
        /// Holds the address text exactly as the server returned it. No parsing into street, city
        /// or postal parts happens here.
        /// </summary>
        private string _rawAddress;
    }
}// End of Address
