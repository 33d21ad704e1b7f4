using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class represents <see cref="SafeHandle"/> for a null pointer (<see cref="IntPtr.Zero"/>).
	/// </summary>
	public class NullSafeHandle : SafeHandle
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NullSafeHandle"/> class.
		/// </summary>
		public NullSafeHandle()
			: base(IntPtr.Zero, false)
		{
		}

		/// <summary>
		/// Does nothing since the handle is NullSafeHandle
		/// </summary>
		/// <returns>Always false.</returns>
		protected override bool ReleaseHandle()
		{
			// This is never reached: IsInvalid is always true, so SafeHandle never calls
			// ReleaseHandle.
			return false;
		}

		/// <summary>
		/// Retrieves the information whether the current handle is null pointer.
		/// </summary>
		/// <returns>Always true.</returns>
		public override bool IsInvalid
		{
			// The handle is always reported as invalid. Nothing is ever freed, and marshalling
			// passes IntPtr.Zero.
			get { return true; }
		}
	}
}
