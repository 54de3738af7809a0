/*
 * Lets a user log on with a username and password, starting with any credentials saved earlier.
 * The LogOn command runs LogOnHandler, which marks a log-on in progress and hands the credentials
 * to ApplicationContext with LogOnHandlerCallback as the callback. On success the callback saves
 * or clears the stored credentials and navigates the view container to the SMS messaging view. On
 * failure it shows a message. Every property except RememberCredentials raises PropertyChange on
 * each assignment.
 */
using Informant.UI.Credentials;
using Informant.UI.Views;

namespace Informant.UI.ViewModels
{
    public class LogOnViewModel : BindableObject
    {
        /// <summary>
        /// Shown whenever the failure callback gives a null or empty message.
        /// </summary>
        private const string DEFAULT_LOG_ON_FAILURE_MESSAGE = "Authentication failed. Please try again.";
        private bool _logOnFailed;
        private bool _isLogOnInProgress;
        private string _logOnFailureMessage;
        private string _username;
        private string _password;
        private bool _rememberCredentials;
        

        public bool IsLogOnInProgress
        {
            get
            {
                return _isLogOnInProgress;
            }
            set
            {
                _isLogOnInProgress = value;
                PropertyChange("IsLogOnInProgress");
            }
        }

        public string LogOnFailureMessage
        {
            get
            {
                return _logOnFailureMessage;
            }
            set
            {
                _logOnFailureMessage = value;
                PropertyChange("LogOnFailureMessage");
            }
        }

        public bool LogOnFailed
        {
            get
            {
                return _logOnFailed;
            }
            set
            {
                _logOnFailed = value;
                PropertyChange("LogOnFailed");
            }
        }


        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                PropertyChange("Username");
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                PropertyChange("Password");
            }
        }

        public bool RememberCredentials
        {
            get
            {
                return _rememberCredentials;
            }
            set
            {
                 // Returns early when the value is unchanged, so no change notice is raised for a
                 // repeated assignment.
                 if (value == _rememberCredentials)
                     return;
                
                _rememberCredentials = value;
                PropertyChange("RememberCredentials");
            }
        }

        public DelegateCommand<object> LogOn { get; set; }

        private bool CanLogOn(object obj)
        {
            // For example, Username "a" with an empty Password gives false, and so does any input
            // while a log-on is running.
            return !string.IsNullOrEmpty(Username)
            && !string.IsNullOrEmpty(Password)
            && !IsLogOnInProgress;
        }

        private void LogOnHandler(object obj)
        {
            // Set before the call so that CanLogOn answers false for as long as the request is
            // open.
            IsLogOnInProgress = true;
            ApplicationContext.Instance.LogOn(Username, Password, LogOnHandlerCallback);
        }

        /// <summary>
        /// Stored credentials are touched only on success: they are saved when RememberCredentials
        /// is set and removed otherwise. A failure leaves storage as it was.
        /// </summary>
        private void LogOnHandlerCallback(bool succeeded, string failureMessage)
        {
            if (succeeded)
            {
                if (RememberCredentials)
                {
                    CredentialsHelper.SaveCredsToStorage(new IsoCreds(Username,Password));
                }
                else
                {
                    CredentialsHelper.RemoveAnySavedCredsFromStorage();
                }
                ChangeStateToLogOnSuccess();
            }
            else
            {
                ChangeStateToLogOnFailure(failureMessage);
            }
            // Cleared on both branches; on success this happens after navigation has already taken
            // place.
            IsLogOnInProgress = false;
        }

        public LogOnViewModel()
            : base()
        {
            // CanLogOn also reads IsLogOnInProgress, which is not among the names given here.
            LogOn =
                new DelegateCommand<object>(LogOnHandler, CanLogOn,
                                            new[]
                                                {
                                                    "Username",
                                                    "Password"
                                                });
            // Saved credentials fill both fields and set RememberCredentials, so a later
            // successful log-on saves them again. With null, all three keep their defaults.
            IsoCreds credsfromstorage = CredentialsHelper.LoadCredsFromStorage();

            if(credsfromstorage!=null)
            {
                Username = credsfromstorage.Username;
                Password = credsfromstorage.Password;
                RememberCredentials = true;
            }
        }

        private void ChangeStateToLogOnFailure(string message)
        {
            LogOnFailed = true;
            LogOnFailureMessage = string.IsNullOrEmpty(message) ? DEFAULT_LOG_ON_FAILURE_MESSAGE : message;
        }

        private void ChangeStateToLogOnSuccess()
        {
            LogOnFailed = false;
            LogOnFailureMessage = null;
            // Both the container and the view come from Controller on each call.
            Controller.Instance.Get<IViewContainer>().Navigate(Controller.Instance.Get<ISmsMessagingView>());
        }
    }
}
