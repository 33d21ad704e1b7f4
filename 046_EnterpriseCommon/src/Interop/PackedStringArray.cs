using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class serves as a packer for .Net string arrays.
	/// </summary>
	/// <remarks>
	/// The memory buffer is allocated by the CoTaskMemAlloc so it could be
	/// passed in an out parameters when communicating with Win32 OS code.
	/// The memory is released by CoTaskMemFree when the packer is disposed.
	/// </remarks>
	internal sealed class PackedStringArray : IDisposable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PackedStringArray"/> class.
		/// </summary>
		/// <param name="stringArray">The dynamic array of strings.</param>
		public PackedStringArray(ICollection<String> stringArray)
		{
			// A null or empty collection gives a null Handle and Count 0.
			if(stringArray != null && stringArray.Count > 0)
			{
				var count = stringArray.Count;
				_stringHandles = new SafeCoAllocatedMemoryHandle[count];
				// The pointer table has one slot per string and no terminating slot. For example,
				// 3 strings on a 64-bit process take 24 bytes.
				_arrayHandle = Win32Imports.CoTaskMemAlloc(count*IntPtr.Size);

				var index = 0;

				// Each string is allocated and its address is written into slot index, in the
				// order the collection enumerates.
				foreach(var resultHandle in stringArray.Select(item => StringToCoTaskMemUni(item)))
				{
					WriteSafeCoAllocatedMemoryHandle(_arrayHandle, index*IntPtr.Size, resultHandle);
					// The table holds only raw addresses. These handles are what Dispose uses to
					// free each string.
					_stringHandles[index] = resultHandle;
					index++;
				}
			}
			else
			{
				// A null handle is invalid, so disposing it frees nothing.
				_arrayHandle = SafeCoAllocatedMemoryHandle.GetNullHandle();
				_stringHandles = new SafeCoAllocatedMemoryHandle[0];
			}
		}

		/// <summary>
		/// Wraps the pointer to the array of strings.
		/// </summary>
		public SafeCoAllocatedMemoryHandle Handle
		{
			get { return _arrayHandle; }
		}

		/// <summary>
		/// The number of elements in the internal array.
		/// </summary>
		public int Count
		{
			get { return _stringHandles.Length; }
		}

		/// <summary>
		/// Disposes the internal memory buffers.
		/// </summary>
		public void Dispose()
		{
			// After Dispose, the table and any copies of its addresses point to freed memory.
			_arrayHandle.Dispose();

			foreach(var handle in _stringHandles)
				handle.Dispose();
		}

		/// <summary>
		/// This method converts .Net string into Win32 Unicode string using Win32 API CoTaskMemAlloc.
		/// </summary>
		/// <param name="arg">The .Net string which should be converted into Win32 Unicode string.</param>
		/// <returns>The wrapper around the memory buffer allocated for the Win32 Unicode string.</returns>
		private static SafeCoAllocatedMemoryHandle StringToCoTaskMemUni(String arg)
		{
			AdvancedGuard.CheckValuesNotNull(new { arg });

			// UTF-16 uses two bytes per character plus a two-byte terminator, so "abc" needs 8
			// bytes. For very long strings the product wraps to a negative number, which the next
			// check catches.
			var length = (arg.Length + 1)*2;
			if(length < arg.Length) // Detect integer overflow.
				throw new ArgumentOutOfRangeException("arg");

			var handle = Win32Imports.CoTaskMemAlloc(length);

			// An invalid (zero) handle from the allocation is reported as OutOfMemoryException.
			if(handle.IsInvalid)
				throw new OutOfMemoryException();

			Win32Imports.CopyMemoryUni(handle, arg, new IntPtr(length));

			return handle;
		}

		/// <summary>
		/// This method writes a SafeCoAllocatedMemoryHandle into another one
		/// </summary>
		/// <param name="tgt">The buffer to be rewriten.</param>
		/// <param name="offset">The offset inside the buffer.</param>
		/// <param name="val">The value to be written.</param>
		private static void WriteSafeCoAllocatedMemoryHandle(SafeCoAllocatedMemoryHandle tgt, int offset, SafeCoAllocatedMemoryHandle val)
		{
			// The pointer width decides how many bytes go into the slot: 4 on a 32-bit process and
			// 8 on a 64-bit one. Any other size is rejected.
			switch(Marshal.SizeOf(typeof (IntPtr)))
			{
				case 4:
					Win32Imports.WriteInt32(tgt, offset, val);
					break;

				case 8:
					Win32Imports.WriteInt64(tgt, offset, val);
					break;

				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Wraps the the internal dynamic array of strings.
		/// </summary>
		private readonly SafeCoAllocatedMemoryHandle _arrayHandle;

		/// <summary>
		/// Wraps the memory of each individual element of the internal dynamic array of strings.
		/// </summary>
		private readonly SafeCoAllocatedMemoryHandle[] _stringHandles;
	}
}
