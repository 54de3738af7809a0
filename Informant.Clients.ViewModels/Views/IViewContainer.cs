namespace Informant.Clients.Views {
	/// <summary>
	/// Interface implemented by any view container that will contain application views.
	/// </summary>
	public interface IViewContainer {
		/// <summary>
		/// Navigate to the specified view within the container.
		/// </summary>
		void Navigate(IView view);
	}
}
