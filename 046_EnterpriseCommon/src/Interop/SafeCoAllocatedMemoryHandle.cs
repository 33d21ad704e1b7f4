using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class represents wrapper for the OLE heap.
	/// </summary>
	/// <remarks>
	/// This class is counterpart of Win32 CoTaskMemAlloc method. The pointer
	/// provided by it might be passed into interop layer as an out parameter. The
	/// class uses the CoTaskMemFree Win32 method to release the pointer
	/// once it get's deallocated.
	/// </remarks>
	public class SafeCoAllocatedMemoryHandle : SafeHandle
	{
		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		private SafeCoAllocatedMemoryHandle()
			: base(IntPtr.Zero, true)
		{
		}

		/// <summary>
		/// Gets whether the wrapped pointer is null.
		/// </summary>
		public override bool IsInvalid
		{
			// A zero pointer is invalid, so ReleaseHandle is never called for it. That makes
			// disposing a GetNullHandle result harmless.
			get { return handle == IntPtr.Zero; }
		}

		/// <summary>
		/// This methods retrieves a <see cref="SafeCoAllocatedMemoryHandle"/>
		/// which wraps a <see cref="IntPtr.Zero"/>.
		/// </summary>
		public static SafeCoAllocatedMemoryHandle GetNullHandle()
		{
			// The parameterless constructor starts at IntPtr.Zero. That same constructor lets
			// P/Invoke create instances for returned pointers.
			return new SafeCoAllocatedMemoryHandle();
		}

		/// <summary>
		/// This method releases the piece of memory held by the wrapper.
		/// </summary>
		/// <returns>Always true.</returns>
		protected override bool ReleaseHandle()
		{
			// CoTaskMemFree reports no result, so release always counts as success.
			Win32Imports.CoTaskMemFree(handle);
			return true;
		}
	}
}
