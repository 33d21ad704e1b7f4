/*
 * Declares the Win32 and COM imports used for clipboard formats, global, local and COM task
 * memory, raw memory copies, storage medium release and activation contexts, plus one LocalAlloc
 * helper. The allocation imports return typed handle wrappers instead of raw IntPtr values. The
 * free and unlock imports carry reliability contracts so they can run inside constrained execution
 * regions. Activation contexts follow a fixed order: create, activate to get a cookie, then
 * deactivate with that same cookie.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32.SafeHandles;
using Enterprise.Common.SideBySide;


namespace Enterprise.Common.Interop
{
	
	/// <summary>
	/// Win32 imports and helper functions.
	/// Identifiers are written here according to MSDN.
	/// </summary>
	public class Win32Imports
	{
		/// <summary>
		/// Returns zero on failure, and registering the same name again yields the same format
		/// identifier.
		/// </summary>
		[DllImport("User32.Dll")]
		public static extern int RegisterClipboardFormat(string formatString);

		/// <summary>
		/// Each successful lock should be balanced by a GlobalUnlock on the same global handle.
		/// </summary>
		[DllImport("kernel32.Dll")]
		public static extern SafeLockedMemoryHandle GlobalLock(IntPtr handle);

		[DllImport("kernel32.dll")]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern int GlobalUnlock(IntPtr handle);

		/// <summary>
		/// SetLastError is enabled, so Marshal.GetLastWin32Error is meaningful after a failed
		/// allocation.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern SafeLocalAllocHandle LocalAlloc(LocalAllocFlags flags, IntPtr sizeInBytes);

		[DllImport("kernel32.dll")]
		public static extern SafeLocalAllocHandle LocalReAlloc(SafeLocalAllocHandle handle, IntPtr sizeInBytes, LocalAllocFlags flags);

		/// <summary>
		/// Returns a null pointer on success and the original handle on failure.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern IntPtr LocalFree(IntPtr handle);

		/// <summary>
		/// Allocates a fixed block that is not zero-filled. For example, LocalAlloc(16) calls
		/// LocalAlloc(FixedMemory = 0, 16).
		/// </summary>
		public static SafeLocalAllocHandle LocalAlloc(int sizeInBytes)
		{
			return LocalAlloc(LocalAllocFlags.FixedMemory, new IntPtr(sizeInBytes));
		}

		[DllImport("ole32.dll")]
		public static extern SafeCoAllocatedMemoryHandle CoTaskMemAlloc(Int32 size);

		[DllImport("ole32.dll")]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern void CoTaskMemFree(IntPtr handle);

		/// <summary>
		/// memSize is in bytes, and the string is marshalled as UTF-16 with a terminator. For
		/// "abc", pass (3 + 1) * 2 = 8 bytes.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void CopyMemoryUni(
			SafeCoAllocatedMemoryHandle destination,
			[MarshalAs(UnmanagedType.LPWStr)] String source,
			IntPtr memSize);

		/// <summary>
		/// Writes Int32 value to memory handle.
		/// </summary>
		[DllImport("mscoree.dll", EntryPoint = "ND_WI4")]
		public static extern void WriteInt32(SafeCoAllocatedMemoryHandle ptr, int ofs, SafeCoAllocatedMemoryHandle val);

		/// <summary>
		/// Writes Int64 value to memory handle
		/// </summary>
		[DllImport("mscoree.dll", EntryPoint = "ND_WI8")]
		public static extern void WriteInt64(SafeCoAllocatedMemoryHandle ptr, int ofs, SafeCoAllocatedMemoryHandle val);

		/// <summary>
		/// Release managed resources in the storage medium.
		/// </summary>
		[DllImport("ole32.dll", PreserveSig = false)]
		public static extern void ReleaseStgMedium(ref STGMEDIUM medium);

		/// <summary>
		/// Members combine with a bitwise OR. For example, Lhnd = 2 | 64 = 66 and Lptr = 0 | 64 =
		/// 64.
		/// </summary>
		[Flags]
		public enum LocalAllocFlags
		{
		    FixedMemory = 0x0,
			MoveableMemory = 2,
            ZeroInit = 64,
            Lhnd = MoveableMemory | ZeroInit,
            Lptr = FixedMemory | ZeroInit,
            NonZeroLhnd = MoveableMemory,
            NonZeroLptr = FixedMemory
		}

		[DllImport("Kernel32.dll", SetLastError = true)]
		internal static extern ActivationContextHandle CreateActCtxW(ref UnmanagedActivationContext context);

		/// <summary>
		/// The cookie returned here must be handed to DeactivateActCtx to undo this activation.
		/// </summary>
		[DllImport("Kernel32.dll")]
		internal static extern bool ActivateActCtx(ActivationContextHandle hActCtx, out IntPtr lpCookie);

		[DllImport("Kernel32.dll")]
		internal static extern bool DeactivateActCtx(uint dwFlags, IntPtr lpCookie);
	}

	
}
