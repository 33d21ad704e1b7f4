/*
 * Requests a user name and passes it to a continuation callback.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
	public interface IUserNameRequester
	{
		void RequestUserName(Action<string> userNameProvidedContinuation);
	}
}
