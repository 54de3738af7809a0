/*
 * Creates an SmsMessagingViewModel, makes it the DataContext, and only then calls its Initialize.
 */
using System.Windows.Controls;
using Informant.Clients.ViewModels.Wpf4;
using Informant.Clients.Views;

namespace Informant.Clients.Wpf4.Views
{
	public partial class SmsMessagingView : UserControl, ISmsMessagingView
	{
		public SmsMessagingView()
		{
			InitializeComponent();
			var viewModel = new SmsMessagingViewModel();
			DataContext = viewModel;
			viewModel.Initialize();
		}
	}
}
