/*
 * Code-behind whose constructor only loads the XAML markup; the facility sets its DataContext to a
 * progress tracker.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	/// <summary>
	/// Interaction logic for ModalWaitDialogProgressTrackerView.xaml
	/// </summary>
	public sealed partial class ModalWaitDialogProgressTrackerView : UserControl
	{
		public ModalWaitDialogProgressTrackerView()
		{
			InitializeComponent();
		}
	}
}
