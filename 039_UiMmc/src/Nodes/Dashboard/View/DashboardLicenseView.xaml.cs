using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Interaction logic for DashboardLicenseView.xaml
	/// </summary>
	public partial class DashboardLicenseView : UserControl
	{
		/// <summary>
		/// Code-behind for the license part of the dashboard.
		/// </summary>
		public DashboardLicenseView()
		{
			InitializeComponent();
		}
	}
}
