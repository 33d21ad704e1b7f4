/*
 * Binding source for the licensing pane, carrying a settable LicensingViewModel as its content.
 */
using Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Licensing.ViewModel
{
	public class LicensingPaneViewModel : ViewModelBase
	{
		public LicensingViewModel Licensing { get; set; }
	}
}
