/*
 * Code-behind that only loads the control's XAML markup via InitializeComponent.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Updater.View
{
	public sealed partial class ConnectionTimeoutControl: UserControl
	{
		public ConnectionTimeoutControl()
		{
			InitializeComponent();
		}
	}
}
