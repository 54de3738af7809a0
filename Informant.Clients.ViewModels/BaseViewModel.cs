using Informant.Clients.DataProviders;
using Informant.Clients.Views;
using Informant.Contacts;
using Informant.SmsMessaging;








namespace Informant.Clients.ViewModels {
	/// <summary>
	/// Common base for the client view models, adding nothing to BindableObject beyond a public
	/// parameterless constructor.
	/// </summary>
	public class BaseViewModel : BindableObject {
		#region Constructors

		public BaseViewModel() {
		}
		#endregion // Constructors
	} // End of class BaseViewModel
} // End of namespace Informant.Clients.ViewModels
