/*
 * Code-behind that only loads the protection pane's XAML.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Protection.View
{
	public partial class ProtectionPane : UserControl
	{
		public ProtectionPane()
		{
			InitializeComponent();
		}
	}
}
