using System;

namespace Informant.Clients.DataProviders
{
    /// <summary>
    /// Define common API among Informant.Web service providers.
    /// </summary>
    public interface IInformantServiceDataProvider : IContactsDataProvider, ISmsDataProvider
    {
        /// <summary>
        /// Logs on to the user' Informant.Web account.
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">password</param>
        void LogUserOnAsync(string username, string password);

        /// <summary>
        /// Occurs when both services have answered the log on.
        /// </summary>
        event EventHandler<LogOnCompletedEventArgs> LogOnAsyncCompleted;

        /// <summary>
        /// Occurs when both services have answered the log off.
        /// </summary>
        event EventHandler<LogOffCompletedEventArgs> LogOffAsyncCompleted;
    }
}
