using System.ComponentModel;

namespace Informant.Clients.ViewModels {
	/// <summary>
	/// Raises PropertyChanged for the named property, so bindings re-read it.
	/// </summary>
	public class BindableObject : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;

		protected void PropertyChange(string propertyName) {
			var handler = PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	} // End of class BindableObject
} // End of namespace Informant.Clients.ViewModels
