/*
 * Turns failures from the Google Data client into AuthenticationException with a resource message.
 * Request, invalid-credential and disabled-account errors share one message, and a captcha demand
 * gets a message formatted with the captcha URL. Any other exception is passed to the base
 * ErrorHandler.
 */
using System;
using System.Security.Authentication;
using Informant.Engines.ErrorHandling;
using Google.GData.Client;
using Informant.Engines.Google;

namespace Informant.Engines.Google.Contacts
{
    public class ContactsErrorHandler : ErrorHandler
    {
        public override void MakeExceptionClientFriendly(Exception exception)
        {
            // Each matching branch throws, so the base call at the end runs only for exception
            // types not listed here.
            if (exception is GDataRequestException || exception is InvalidCredentialsException)
            {
                throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            }
            if (exception is CaptchaRequiredException)
            {
                throw new AuthenticationException(string.Format(ErrorResources.AuthenticationExceptionAccountLocked, ((CaptchaRequiredException)exception).Url));
            }
            if (exception is AccountDisabledException)
            {
                throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            }

            base.MakeExceptionClientFriendly(exception);
        }
    }
}
