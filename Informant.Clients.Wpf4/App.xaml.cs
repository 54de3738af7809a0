using System.Windows;
using Informant.Clients.DataProviders;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Informant.Clients.Views;
using Informant.Clients.Wpf4.Views;

namespace Informant.Clients.Wpf4
{
	/// <summary>
	/// Registers the classes that the view models get from the Controller, then shows the main
	/// window with the log-on view.
	/// </summary>
	public partial class App : Application
	{
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);

			var mainWindow = new MainWindow();
			Controller.Instance.Register<IInformantServiceDataProvider, InformantServiceDataProvider>();
			Controller.Instance.Register<IViewContainer>(mainWindow);
			Controller.Instance.Register<ISmsMessagingView, SmsMessagingView>();

			mainWindow.Navigate(new LogOnView());
			mainWindow.Show();
		}

		protected override void OnExit(ExitEventArgs e)
		{
			Controller.Instance.Dispose();
			base.OnExit(e);
		}
	}
}
