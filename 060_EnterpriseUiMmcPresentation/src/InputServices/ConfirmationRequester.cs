/*
 * Asks a yes/no question in a modal dialog captioned with the product name, and runs the
 * continuation only when the user answers Yes.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Dialogs;

namespace Enterprise.Ui.Mmc.Presentation.InputServices
{
	public sealed class ConfirmationRequester : IConfirmationRequester
	{
		private readonly IDialogPresenter _dialogPresenter;
		private readonly IResourceProvider _resourceProvider;

		public ConfirmationRequester(IDialogPresenter dialogPresenter, IResourceProvider resourceProvider)
		{
			_dialogPresenter = Guard.GetNotNull(dialogPresenter, "dialogPresenter");
			_resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
		}

		#region IConfirmationRequester Members

		public void RequestConfirmation(string question, Action confirmationGrantedContinuation,
		                                ConfirmationDefaultMessageBoxButton defaultButton)
		{
			// An empty question is rejected before any dialog is created.
			Guard.CheckNotEmpty(question, "question");
			Guard.CheckNotNull(confirmationGrantedContinuation, "confirmationGrantedContinuation");

			using (var dialog = new YesNoDialog(_resourceProvider.GetString_Common_ProductName(), question, defaultButton))
			{
				DialogResult dialogResult = _dialogPresenter.ShowDialog(dialog);

				// No and Cancel both leave the continuation uncalled; any other result throws
				// InvalidEnumValueException, and the using block still disposes the dialog on the
				// way out.
				switch (dialogResult)
				{
					case DialogResult.Yes:
						confirmationGrantedContinuation();
						break;

					case DialogResult.No:
					case DialogResult.Cancel:

						break;

					default:
						throw new InvalidEnumValueException(dialogResult);
				}
			}
		}

		#endregion
	}
}
