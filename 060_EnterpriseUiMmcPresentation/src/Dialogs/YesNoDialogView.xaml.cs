/*
 * Code-behind that only loads this control's XAML markup.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed partial class YesNoDialogView : UserControl
	{
		public YesNoDialogView()
		{
			InitializeComponent();
		}
	}
}
