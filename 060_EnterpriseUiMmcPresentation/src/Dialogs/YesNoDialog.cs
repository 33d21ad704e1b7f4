/*
 * Modal dialog hosting the yes/no view; the view model's button callback stores the chosen
 * DialogResult and closes the form, so ShowDialog returns Yes or No.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class YesNoDialog : WindowsFormHostingWpfView
	{
		public YesNoDialog(string caption, string text, ConfirmationDefaultMessageBoxButton defaultButton)
			: base(caption)
		{
			Guard.CheckNotEmpty(text, "text");

			View = new YesNoDialogView {DataContext = new YesNoDialogViewModel(text, CloseDialogWithResult, defaultButton)};
		}

		private void CloseDialogWithResult(System.Windows.Forms.DialogResult result)
		{
			DialogResult = result;
			Close();
		}
	}
}
