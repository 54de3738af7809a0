/*
 * Drives a log-on screen: it holds the username, password, remember flag and status flags that a
 * view binds to, and allows the log-on command only while both credentials are filled in and no
 * attempt is running. The command starts an asynchronous log-on through the data provider taken
 * from Controller and waits for its completion event. On success, the subclass stores or removes
 * the credentials according to RememberCredentials, and the view container navigates to the SMS
 * messaging view. On failure, a message is exposed. IsLogOnInProgress is raised before the call
 * and cleared after the callback, which also re-enables the command.
 */
using Informant.Clients.DataProviders;
using Informant.Clients.Views;

namespace Informant.Clients.ViewModels {
	public abstract class LogOnBaseViewModel : BaseViewModel {
        #region Constants

        /// <summary>
        /// Shown when the service reports failure with a null or empty message.
        /// </summary>
        private const string DEFAULT_LOG_ON_FAILURE_MESSAGE = "Authentication failed. Please try again.";

        #endregion // Constants

        #region Fields

        private bool _logOnFailed;
        private bool _isLogOnInProgress;
        private string _logOnFailureMessage;
		private string _username;
		private string _password;
	    private bool _rememberCredentials;

	    #endregion // Fields

		#region Constructors

		/// <summary>
		/// The provider is resolved once here and used for every later log-on, so Controller must
		/// already be able to supply it when a subclass is constructed.
		/// </summary>
		protected LogOnBaseViewModel() {
			//Initialize the data service provider
			InformantServiceDataProvider = Controller.Instance.Get<IInformantServiceDataProvider>();
		}
		#endregion // Constructors

		#region Properties

		protected IInformantServiceDataProvider InformantServiceDataProvider { get; private set; }

		public bool IsLogOnInProgress {
            get { return _isLogOnInProgress; }
			set {
                _isLogOnInProgress = value;
                PropertyChange("IsLogOnInProgress");
            }
		}
        public string LogOnFailureMessage {
            get { return _logOnFailureMessage; }
            set {
                _logOnFailureMessage = value;
                PropertyChange("LogOnFailureMessage");
            }
        }
        public bool LogOnFailed {
            get { return _logOnFailed; }
            set {
                _logOnFailed = value;
                PropertyChange("LogOnFailed");
            }
        }
		public string Username {
            get { return _username; }
			set {
                _username = value;
                PropertyChange("Username");
            }
		}
		public string Password {
            get { return _password; }
			set {
                _password = value;
                PropertyChange("Password");
            }
		}
        /// <summary>
        /// Unlike the other setters, this one skips the PropertyChange call when the value is
        /// unchanged.
        /// </summary>
        public bool RememberCredentials {
            get { return _rememberCredentials; }
            set {
                if(value == _rememberCredentials) {
                    return;
                }
                _rememberCredentials = value;
                PropertyChange("RememberCredentials");
            }
        }

		#endregion // Properties

        #region LogOn callbacks

        /// <summary>
        /// Credentials are stored or removed before navigation happens. IsLogOnInProgress is
        /// cleared last on both paths, so LogOnCanExecuteHandler allows a retry only after the
        /// state has settled.
        /// </summary>
        protected virtual void LogOnCallback(bool succeeded, string failureMessage) {
            if (succeeded) {
                if(RememberCredentials) {
                    StoreCredentials();
                }
                else {
                    RemoveCredentials();
                }
                ChangeStateToLogOnSuccess();
            }
            else {
                ChangeStateToLogOnFailure(failureMessage);
            }

            IsLogOnInProgress = false;
        }

		/// <summary>
		/// For example, username "a" with an empty password gives false, and so does a filled pair
		/// while an attempt is running.
		/// </summary>
		protected virtual bool LogOnCanExecuteHandler(object obj) {
            return
                !string.IsNullOrEmpty(Username)
                && !string.IsNullOrEmpty(Password)
                && !IsLogOnInProgress;
        }

		protected virtual void LogOnExecutedHandler(object obj) {
			IsLogOnInProgress = true;
            // Detached first, so after a failure and retry the callback still runs once.
            InformantServiceDataProvider.LogOnAsyncCompleted -= LogOnAsyncCompletedHandler;
            InformantServiceDataProvider.LogOnAsyncCompleted += LogOnAsyncCompletedHandler;
            // Username and Password are passed as they stand, and the outcome arrives only through
            // LogOnAsyncCompleted.
            InformantServiceDataProvider.LogUserOnAsync(Username, Password);
        }
		#endregion // LogOn callbacks

        #region UI states

        /// <summary>
        /// Subclass hooks that decide where and how credentials are kept; LogOnCallback calls
        /// exactly one of them per successful log-on.
        /// </summary>
        protected abstract void RemoveCredentials();
        protected abstract void StoreCredentials();

        /// <summary>
        /// For example, a message of "" becomes DEFAULT_LOG_ON_FAILURE_MESSAGE, while "Locked" is
        /// shown as is.
        /// </summary>
        protected virtual void ChangeStateToLogOnFailure(string message) {
            LogOnFailed = true;
            LogOnFailureMessage = !string.IsNullOrEmpty(message)
                    ? message
                    : DEFAULT_LOG_ON_FAILURE_MESSAGE;
        }
        /// <summary>
        /// Failure state is cleared before navigating, and both the container and the target view
        /// are fetched from Controller on each success.
        /// </summary>
        protected virtual void ChangeStateToLogOnSuccess() {
            LogOnFailed = false;
            LogOnFailureMessage = null;
            Controller.Instance.Get<IViewContainer>().Navigate(Controller.Instance.Get<ISmsMessagingView>());
        }

        #endregion // UI states

        #region EventHandlers

        /// <summary>
        /// Unpacks the event arguments into LogOnCallback.
        /// </summary>
        private void LogOnAsyncCompletedHandler(object sender, LogOnCompletedEventArgs e) {
		    LogOnCallback(e.Succeeded, e.ErrorMessage);
		}

        #endregion // EventHandlers
    } // End of class LogOnBaseViewModel
} // End of namespace Informant.Clients.ViewModels
