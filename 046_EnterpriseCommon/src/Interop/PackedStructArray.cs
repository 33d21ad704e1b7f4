using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class serves as a packer for dynamic array of structures.
	/// </summary>
	/// <remarks>
	/// The memory buffer is allocated by the CoTaskMemAlloc so it could be
	/// passed in an out parameters when communicating with Win32 OS code.
	/// The packer automatically calls CoTaskMemFree in it's destructor.
	/// </remarks>
	/// <typeparam name="TStruct">The type of the structure.</typeparam>
    internal sealed class PackedStructArray<TStruct> : IDisposable
    {
    	/// <summary>
    	/// This is true only after every item has been marshalled. If the constructor throws
    	/// partway through, the finalizer skips DestroyStructure.
    	/// </summary>
    	private bool _structsMapped;
		private readonly int _arrayLength;
		private readonly SafeCoAllocatedMemoryHandle _arrayHandle;

        /// <summary>
        /// Initializes a new instance of <see cref="PackedStructArray{TStruct}"/> class.
        /// </summary>
        /// <param name="src">Source collection (must supports indexer and Count property).</param>
        public PackedStructArray(ICollection<TStruct> src)
        {
        	// A null or empty collection gives a null Handle, Count 0 and nothing to destroy.
        	if(src == null || src.Count == 0)
        	{
        		_arrayHandle = SafeCoAllocatedMemoryHandle.GetNullHandle();
				return;
        	}

        	_arrayLength = src.Count;
        	// _structSize is a field initializer, so it is set before this body runs. For example,
        	// five 16-byte structs take 80 bytes.
        	_arrayHandle = Win32Imports.CoTaskMemAlloc(_structSize * _arrayLength);
        	var index = 0;

        	foreach(var item in src)
        		Marshal.StructureToPtr(item, GetPointerInArray(_arrayHandle.DangerousGetHandle(), index++), false);

        	_structsMapped = true;
        }

    	/// <summary>
        /// Dispose packer.
        /// </summary>
        ~PackedStructArray()
        {
            // The finalizer passes false. It frees what the structures reference but leaves the
            // block to its own SafeHandle finalizer.
            Dispose(false);
        }

        /// <summary>
        /// Dispose packer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

		private void Dispose(bool disposing)
		{
			if(_structsMapped)
			{
				// The flag is cleared before destroying, so a second Dispose does not free the
				// same field memory twice.
				_structsMapped = false;

				// DestroyStructure frees memory that fields point to, such as marshalled strings.
				// It does not free the array block.
				for(var index = 0; index < _arrayLength; index++)
					Marshal.DestroyStructure(
						GetPointerInArray(_arrayHandle.DangerousGetHandle(), index),
						typeof (TStruct)
						);
			}

			// The array block is freed only by an explicit Dispose.
			if(disposing)
				_arrayHandle.Dispose();

			GC.SuppressFinalize(this);
		}

		private IntPtr GetPointerInArray(IntPtr basePoint, int index)
		{
			// Item addresses are the base plus _structSize times index. With base 0x1000 and a
			// 16-byte struct, index 2 is at 0x1020.
			return new IntPtr(basePoint.ToInt64() + (long) _structSize * index);
		}

        /// <summary>
        /// Wraps the pointer to the memory buffer allocated for the dynamic array.
        /// </summary>
		public SafeCoAllocatedMemoryHandle Handle
		{
			get { return _arrayHandle; }
		}

    	/// <summary>
        /// The number of elements in the dynamic array.
        /// </summary>
        public int Count
        {
            get { return _arrayLength; }
        }

		/// <summary>
		/// The number of bytes in a TStruct value.
		/// </summary>
		private readonly int _structSize = Marshal.SizeOf(typeof (TStruct));
    }
}
