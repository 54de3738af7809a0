using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Informant.Clients.Wpf4
{
	/// <summary>
	/// A command that runs a view model's handlers. CanExecuteChanged is raised when the object
	/// that owns the canExecute handler reports a change of one of the named properties, so no
	/// WPF command manager is needed.
	/// </summary>
	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> _execute;
		private readonly Predicate<T> _canExecute;
		private readonly string[] _requeryPropertyNames;

		public DelegateCommand(Action<T> execute)
			: this(execute, null, new string[0])
		{
		}

		public DelegateCommand(Action<T> execute, Predicate<T> canExecute, string[] requeryPropertyNames)
		{
			_execute = execute;
			_canExecute = canExecute;
			_requeryPropertyNames = requeryPropertyNames;

			var owner = canExecute != null ? canExecute.Target as INotifyPropertyChanged : null;
			if (owner != null)
			{
				owner.PropertyChanged += OwnerPropertyChanged;
			}
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return _canExecute == null || _canExecute((T)parameter);
		}

		public void Execute(object parameter)
		{
			_execute((T)parameter);
		}

		private void OwnerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var handler = CanExecuteChanged;
			if (handler != null && Array.IndexOf(_requeryPropertyNames, e.PropertyName) >= 0)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
