using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Licensing.View
{
	/// <summary>
	/// Interaction logic for LicensingPane.xaml
	/// </summary>
	public partial class LicensingPane : UserControl
	{
		/// <summary>
		/// Code-behind for the license node's result pane.
		/// </summary>
		public LicensingPane()
		{
			InitializeComponent();
		}
	}
}
