namespace Informant.Clients.ViewModels {
	/// <summary>
	/// Wraps an item that the user can select, such as a contact or a group behind a check box.
	/// </summary>
	public class SelectableItem<T> : BindableObject {
		private bool _isSelected;

		public SelectableItem(T target) {
			Target = target;
		}

		public T Target { get; private set; }

		public bool IsSelected {
			get { return _isSelected; }
			set {
				_isSelected = value;
				PropertyChange("IsSelected");
			}
		}
	} // End of class SelectableItem
} // End of namespace Informant.Clients.ViewModels
