using System;
using Informant.Contacts;

namespace Informant.Clients.DataProviders
{
    /// <summary>
    /// Define common API among contact providers.
    /// </summary>
    public interface IContactsDataProvider
    {
        /// <summary>
        /// Asynchronously logs on.
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">password</param>
        void LogOnAsync(String username, String password);

        /// <summary>
        /// Asynchronously logs off.
        /// </summary>
        void LogOffAsync();

        /// <summary>
        /// Asynchronously retrieves contacts.
        /// </summary>
        void RetrieveContactsAsync();

        /// <summary>
        /// Asynchronously retrieves groups.
        /// </summary>
        void RetrieveGroupsAsync();

        /// <summary>
        /// Occurs when the contacts have been retrieved.
        /// </summary>
        event EventHandler<RetrieveContactsEventArgs> RetrieveContactsAsyncCompleted;

        /// <summary>
        /// Occurs when the groups have been retrieved.
        /// </summary>
        event EventHandler<RetrieveGroupsEventArgs> RetrieveGroupsAsyncCompleted;
    }
}
