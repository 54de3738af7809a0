/*
 * Carries an authorization failure's message to WCF clients as a typed, serializable fault detail.
 */
namespace Informant.Services.Faults
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class AuthorizationFault
    {
        [DataMember]
        public String Message { get; set; }

        public AuthorizationFault(string message)
        {
            this.Message = message;
        }
    }
}
