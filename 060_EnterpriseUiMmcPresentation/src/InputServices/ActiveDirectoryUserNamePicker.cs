/*
 * Requests a user name by handing the injected Active Directory object picker and the caller's
 * continuation to SelectActiveDirectoryObjectHelper.SelectUser.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Ui;
using Enterprise.Ui.Mmc.InputServices;

namespace Enterprise.Ui.Mmc.Presentation.InputServices
{
	public sealed class ActiveDirectoryUserNamePicker : IUserNameRequester
	{
		private readonly IAdObjectPicker _adObjectPicker;

		public ActiveDirectoryUserNamePicker(IAdObjectPicker adObjectPicker)
		{
			AdvancedGuard.CheckValuesNotNull(new {adObjectPicker});
			_adObjectPicker = adObjectPicker;
		}

		#region IUserNameRequester Members

		public void RequestUserName(Action<string> userNameProvidedContinuation)
		{
			// Rejects a null continuation before the helper is called.
			Guard.GetNotNull(userNameProvidedContinuation, "userNameProvidedContinuation");
			SelectActiveDirectoryObjectHelper.SelectUser(_adObjectPicker, userNameProvidedContinuation);
		}

		#endregion
	}
}
