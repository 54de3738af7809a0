/*
 * Defines the project's own authentication failure exception, with the three usual constructors:
 * empty, message, and message with inner exception.
 */
using System;

namespace Informant.Authentication
{
    public class AuthenticationException : Exception
    {
        public AuthenticationException()
        {
        }

        public AuthenticationException(string message)
            : base(message)
        {
        }

        public AuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
