namespace Informant.Clients.Views {
	/// <summary>
	/// Interface implemented by the view that composes and sends SMS.
	/// </summary>
	public interface ISmsMessagingView : IView {
	}
}
