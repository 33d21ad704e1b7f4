using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class encapsulated a set of common
	/// check methods which is usefull when performing action over
	/// Win32 calls interface.
	/// </summary>
	public static class Win32Guard
	{
		/// <summary>
		/// Checks whether the passed Win32Error is not ERROR_SUCCESS.
		/// </summary>
		/// <param name="win32Error">The Win32 error code to check.</param>
		public static void CheckSuccess(int win32Error)
		{
			if(win32Error != Win32Error.ErrorSuccess)
			{
				// With no custom message the text is just the code, for example " Error Code = 5".
				throw CreateWin32Exception(win32Error, string.Empty, new object[0]);
			}
		}

		/// <summary>
		/// This methods is basically counterpart of the Win32 GetLastError
		/// methods usage. It simply allows easier syntax.
		/// </summary>
		/// <param name="check">the Win32 OS function check result</param>
		public static void CheckTrue(bool check)
		{
			CheckTrue(check, string.Empty);
		}

		/// <summary>
		/// This methods is basically counterpart of the Win32 GetLastError
		/// methods usage. It simply allows easier syntax.
		/// </summary>
		/// <param name="check">the Win32 OS function check result</param>
		/// <param name="message">Custom error message</param>
		/// <param name="parameters">The list of message parameters</param>
		public static void CheckTrue(bool check, string message, params object[] parameters)
		{
			if(!check)
			{
				// The last error must be read right after the failing call. Another interop call
				// in between can overwrite it.
				throw CreateWin32Exception(Marshal.GetLastWin32Error(), message, parameters);
			}
		}

		/// <summary>
		/// Creates Win32Exception and initialize it with error message including error code
		/// </summary>
		/// <param name="errorCode">Win32 error code</param>
		/// <param name="message">Custom error message</param>
		/// <param name="parameters">The list of message parameters</param>
		private static Win32Exception CreateWin32Exception(int errorCode, string message, object[] parameters)
		{
			// message is a composite format string, so literal braces must be doubled or
			// string.Format throws FormatException.
			return new Win32Exception(
				errorCode, string.Format(message ?? string.Empty, parameters) + " Error Code = " + errorCode);
		}
	}
}
