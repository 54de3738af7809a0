/*
 * Loads any saved username and password into the log-on form when the view model is created, and
 * exposes a LogOn command. The two overrides give the base class its way to save or clear those
 * credentials in storage.
 */
using Informant.Clients.Wpf4;
using Informant.Clients.Wpf4.Credentials;

namespace Informant.Clients.ViewModels.Wpf4
{
	public class LogOnViewModel : LogOnBaseViewModel
	{
		public DelegateCommand<object> LogOn { get; set; }

        public LogOnViewModel()
		{
			// The name list ties the command to the Username and Password properties.
			LogOn = new DelegateCommand<object>(LogOnExecutedHandler, LogOnCanExecuteHandler, new[] { "Username", "Password" });

		    // A null result means nothing is saved, so the fields and the remember flag stay at
		    // their defaults.
		    var creds = CredentialsHelper.LoadCredsFromStorage();
            if (creds != null)
            {
                Username = creds.Username;
                Password = creds.Password;
                // Found credentials count as remembered, so the option starts checked.
                RememberCredentials = true;
            }
		}

        protected override void RemoveCredentials()
        {
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
        }

        protected override void StoreCredentials()
        {
            CredentialsHelper.SaveCredsToStorage(new IsoCreds(Username, Password));
        }
	}
}
