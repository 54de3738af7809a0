/*
 * Turns exceptions from the Google data client into AuthenticationException messages from the
 * resource strings, logging each with its stack trace before throwing. Other exceptions go to the
 * base ErrorHandler.
 */
using System;
using Informant.Google.ErrorHandling;
using Google.GData.Client;
using System.Security.Authentication;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

namespace Informant.Google.Contacts {
    public class ContactsErrorHandler : ErrorHandler {

        public override void MakeExceptionClientFriendly(Exception exception) {
            // Request failures and invalid credentials get the same message, so callers cannot
            // tell them apart.
            if (exception is GDataRequestException ||
                exception is InvalidCredentialsException) {
                Logger.Write("AuthenticationException: " + ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress + Environment.NewLine + exception.StackTrace);
                throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            } else if (exception is CaptchaRequiredException) {
                Logger.Write("AuthenticationException: " + ErrorResources.AuthenticationExceptionAccountLocked + Environment.NewLine + exception.StackTrace);
                // The resource text is used as a format string, and the captcha URL from the
                // exception is filled in.
                throw new AuthenticationException(String.Format(ErrorResources.AuthenticationExceptionAccountLocked, ((CaptchaRequiredException)exception).Url));
            } else if (exception is AccountDisabledException) {
                Logger.Write("AuthenticationException: " + ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress + Environment.NewLine + exception.StackTrace);
                throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
            } else {
                // Every branch above throws, so only unmatched exception types reach the base
                // handler.
                base.MakeExceptionClientFriendly(exception);
            }
        }
    }
}
