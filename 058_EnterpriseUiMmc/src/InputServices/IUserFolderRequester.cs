/*
 * Requests a folder path and passes it to a continuation callback.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
	public interface IUserFolderRequester
	{
		void RequestFolder(Action<string> folderProvidedContinuation);
	}
}
