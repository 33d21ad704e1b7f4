using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Interaction logic for DashboardView.xaml
	/// </summary>
	public partial class DashboardView : UserControl
	{
		/// <summary>
		/// Code-behind for the top-level dashboard view.
		/// </summary>
		public DashboardView()
		{
			InitializeComponent();
		}
	}
}
