using System;
using Microsoft.Win32.SafeHandles;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// Handles release of Win32 memory buffers allocated with LocalAlloc
	/// </summary>
	public class SafeLocalAllocHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		public SafeLocalAllocHandle() : base(true)
		{
		}

		/// <summary>
		/// Releases the buffer with LocalFree.
		/// </summary>
		/// <returns>true if the buffer was released; otherwise, false.</returns>
		protected override bool ReleaseHandle()
		{
			var res = Win32Imports.LocalFree(handle);
			// LocalFree returns NULL on success and the handle on failure, so only a zero result
			// means the buffer was freed.
			return res == IntPtr.Zero;
		}
	}
}
