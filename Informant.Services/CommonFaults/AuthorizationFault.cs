/*
 * Wraps a single error message in a data contract so the serializer can send it across a service
 * boundary.
 */
using System.Runtime.Serialization;

namespace Informant.Services.CommonFaults
{
    [DataContract]
    public class AuthorizationFault
    {
        private string _message;

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public AuthorizationFault(string message)
        {
            Message = message;
        }
    }
}
