/*
 * Requests a file path and passes it to a continuation callback.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
	public interface IUserFilePathRequester
	{
		void RequestFilePath(Action<string> filePathProvidedContinuation);
	}
}
