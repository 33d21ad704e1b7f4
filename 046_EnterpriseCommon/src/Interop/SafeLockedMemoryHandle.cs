using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// A safe handle for locked global memory.
	/// </summary>
	public class SafeLockedMemoryHandle : SafeHandle
	{
		/// <summary>
		/// Represents no error code.
		/// </summary>
		private const UInt32 NoError = 0;

		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		private SafeLockedMemoryHandle()
			: base(IntPtr.Zero, true)
		{
		}

		/// <summary>
		/// Gets whether the wrapped handle is null.
		/// </summary>
		public override bool IsInvalid
		{
			get { return (handle == IntPtr.Zero); }
		}

		/// <summary>
		/// Performs the actual releasing of the handle.
		/// </summary>
		/// <returns>true if the handle was released; otherwise, false.</returns>
		protected override bool ReleaseHandle()
		{
			// GlobalUnlock returns nonzero while the lock count is still positive. It returns zero
			// with last error NO_ERROR once the memory is fully unlocked. Either outcome counts as
			// a successful release.
			var globalUnlockReturnValue = Win32Imports.GlobalUnlock(handle);
			// Check for false alarms, the return value of 
			// Global UnLock will be true (positive) when the handle must be released
			// but false (zero) when we're done.
			return ((globalUnlockReturnValue > 0) || (Marshal.GetLastWin32Error() == NoError));
		}
	}
}
