/*
 * Code-behind for a WPF user control; its constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Protection.View
{
	public partial class AntispamRule : UserControl
	{
		public AntispamRule()
		{
			InitializeComponent();
		}
	}
}
