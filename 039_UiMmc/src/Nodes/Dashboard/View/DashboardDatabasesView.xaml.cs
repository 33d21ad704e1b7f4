using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Interaction logic for DashboardDatabasesView.xaml
	/// </summary>
	public partial class DashboardDatabasesView : UserControl
	{
		/// <summary>
		/// Code-behind for the databases part of the dashboard.
		/// </summary>
		public DashboardDatabasesView()
		{
			InitializeComponent();
		}
	}
}
