using System.Windows;
using System.Windows.Controls;
using Informant.Clients.ViewModels.Wpf4;
using Informant.Clients.Views;

namespace Informant.Clients.Wpf4.Views
{
	public partial class LogOnView : UserControl, IView
	{
		private readonly LogOnViewModel _viewModel;

		public LogOnView()
		{
			InitializeComponent();
			DataContext = _viewModel = new LogOnViewModel();
			// A PasswordBox does not bind its password, so it is copied both ways here.
			PasswordBox.Password = _viewModel.Password ?? string.Empty;
		}

		private void PasswordBoxPasswordChanged(object sender, RoutedEventArgs e)
		{
			_viewModel.Password = PasswordBox.Password;
		}
	}
}
