using System.Windows;
using Informant.Clients.Views;

namespace Informant.Clients.Wpf4
{
	/// <summary>
	/// The view container: shows one view at a time.
	/// </summary>
	public partial class MainWindow : Window, IViewContainer
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		public void Navigate(IView view)
		{
			Content = view;
		}
	}
}
