/*
 * Asks a question with a Yes or No default button, taking a continuation for granted confirmation.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
	public interface IConfirmationRequester
	{
		void RequestConfirmation(string question, Action confirmationGrantedContinuation, ConfirmationDefaultMessageBoxButton defaultButton);
	}
}
