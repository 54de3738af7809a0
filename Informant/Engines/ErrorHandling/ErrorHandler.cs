/*
 * Specialises the base error handler so that a null-argument failure is rethrown as an
 * authentication error.
 */
using Informant.ErrorHandling;
using System;
using System.Security.Authentication;


namespace Informant.Engines.ErrorHandling
{
	public class ErrorHandler : BaseErrorHandler
	{
		public override void MakeExceptionClientFriendly(Exception exception)
		{
			// The `is` check also matches subclasses; they are reported as bad credentials or a
			// bad server address.
			if ((exception is ArgumentNullException))
			{
				throw new AuthenticationException(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress);
			}

			// All other exceptions go to the base handling.
			base.MakeExceptionClientFriendly(exception);
		}
	}
}
