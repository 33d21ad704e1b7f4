/*
 * Asks the user for an existing file with a standard open-file dialog, shown through the
 * DialogPresenter property, which must be set before the call.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Ui.Mmc.InputServices;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class OpenFileDialogAdapter : IUserFilePathRequester
	{
		public IDialogPresenter DialogPresenter { get; set; }

		public string Filter { get; set; }

		#region IUserFilePathRequester Members

		public void RequestFilePath(Action<string> filePathProvidedContinuation)
		{
			Guard.CheckNotNull(filePathProvidedContinuation, "filePathProvidedContinuation");

			IDialogPresenter dialogPresenter = Guard.GetNotNull(DialogPresenter, "DialogPresenter");
			// RestoreDirectory leaves the process's current directory unchanged after browsing.
			var openFileDialog = new OpenFileDialog {RestoreDirectory = true, CheckFileExists = true, Filter = Filter};
			// The continuation runs only on OK; cancelling leaves it uncalled.
			if (dialogPresenter.ShowDialog(openFileDialog) == DialogResult.OK)
			{
				filePathProvidedContinuation(openFileDialog.FileName);
			}
		}

		#endregion
	}
}
