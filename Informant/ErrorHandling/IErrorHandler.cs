/*
 * Contract for turning a caught exception into one shown to callers.
 */
using System;

namespace Informant.ErrorHandling
{
    public interface IErrorHandler
    {
        void MakeExceptionClientFriendly(Exception exception);
    }
}
