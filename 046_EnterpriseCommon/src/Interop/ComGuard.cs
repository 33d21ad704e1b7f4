using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class encapsulated a set of static common
	/// check methods which is usefull when performing action over
	/// OS interface - C++ code, Win32, COM interop, etc.
	/// </summary>
	public static class ComGuard
	{
		/// <summary>
		/// Checks if the specified argument is not null.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="name">The name.</param>
		/// <exception cref="System.Runtime.InteropServices.COMException">Thrown when try to pass a null argument into function which
		/// does not support it.</exception>
		public static void CheckNotNull(object argument, string name)
		{
			// A null argument becomes a COMException whose message is the argument name and whose
			// HRESULT is InvalidPointerResult, so callers across COM get an HRESULT rather than an
			// ArgumentNullException.
			if(argument == null)
				throw new COMException(name, InvalidPointerResult);
		}

		/// <summary>
		/// Checks if the string passed as argument is empty string
		/// </summary>
		/// <param name="argument">The argument to be checked.</param>
		/// <param name="name">The argument's name.</param>
		/// <exception cref="COMException">When the string is null or empty.</exception>
		public static void CheckNotEmpty(string argument, string name)
		{
			// Both null and "" are rejected with InvalidArgumentResult. A string of only
			// whitespace passes.
			if(String.IsNullOrEmpty(argument))
				throw new COMException(name, InvalidArgumentResult);
		}

		/// <summary>
		/// The HRESULT reported for an invalid pointer.
		/// </summary>
		private const int InvalidPointerResult = unchecked((int) 0x80000005);

		/// <summary>
		/// The HRESULT reported for an invalid argument.
		/// </summary>
		private const int InvalidArgumentResult = unchecked((int) 0x80000003);
	}
}
