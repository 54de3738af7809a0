namespace Informant.Clients.Views {
	/// <summary>
	/// Interface implemented by any application view that a view container can show.
	/// </summary>
	public interface IView {
	}
}
