using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Interaction logic for DashboardStatisticsView.xaml
	/// </summary>
	public partial class DashboardStatisticsView : UserControl
	{
		/// <summary>
		/// Code-behind for the statistics part of the dashboard.
		/// </summary>
		public DashboardStatisticsView()
		{
			this.InitializeComponent();
		}
	}
}
