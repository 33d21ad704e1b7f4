/*
 * Asks the user for a save path with a standard save-file dialog, shown through the
 * DialogPresenter property, which must be set before either overload is called. The continuation
 * receives the chosen path only when the user confirms with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Ui.Mmc.InputServices;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class SaveFileDialogAdapter : ISaveFilePathRequester
	{
		public IDialogPresenter DialogPresenter { get; set; }

		#region ISaveFilePathRequester Members

		public void RequestFilePath(Action<string> filePathProvidedContinuation)
		{
			Guard.CheckNotNull(filePathProvidedContinuation, "filePathProvidedContinuation");
			((ISaveFilePathRequester) this).RequestFilePath(string.Empty, string.Empty, filePathProvidedContinuation);
		}

		public void RequestFilePath(string pathSuggestion, string filter,
		                            Action<string> filePathProvidedContinuation)
		{
			Guard.CheckNotNull(filePathProvidedContinuation, "filePathProvidedContinuation");
			Guard.CheckNotNull(filter, "filter");

			IDialogPresenter dialogPresenter = Guard.GetNotNull(DialogPresenter, "DialogPresenter");
			// DefaultExt is the suggestion's extension without its dot, so "report.csv" gives
			// "csv", and an empty suggestion gives an empty extension.
			using (var saveFileDialog = new SaveFileDialog {DefaultExt = Path.GetExtension(pathSuggestion).TrimStart('.'), FileName = pathSuggestion, Filter = filter})
			{
				if (dialogPresenter.ShowDialog(saveFileDialog) == DialogResult.OK)
				{
					filePathProvidedContinuation(saveFileDialog.FileName);
				}
			}
		}

		#endregion
	}
}
