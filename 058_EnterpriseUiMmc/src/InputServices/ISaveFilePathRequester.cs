/*
 * Asks for a save path from a suggestion and filter, passing it on.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
	public interface ISaveFilePathRequester
	{
		void RequestFilePath(string pathSuggestion, string filter, Action<string> filePathProvidedContinuation);
	}
}
