/*
 * Converts a caught exception into one meant for callers, and always throws rather than returning.
 */
using System;
using System.Net;
using System.Security.Authentication;

namespace Informant.ErrorHandling
{
    public class BaseErrorHandler : IErrorHandler
    {
        public virtual void MakeExceptionClientFriendly(Exception exception)
        {
            if (exception is WebException)
            {
                // Messages are matched by exact equality with two resource strings.
                // AuthenticationException here resolves to System.Security.Authentication's type
                // through the using directive.
                if (exception.Message == ErrorResources.WebExceptionForbiddenErrorMessage ||
                    exception.Message == ErrorResources.WebExceptionInternalServerErrorMessage)
                {
                    throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress, exception);
                }
                throw exception;
            }
            throw new InvalidOperationException(exception.Message, exception);
        }
    }
}
