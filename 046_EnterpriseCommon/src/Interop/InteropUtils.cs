using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class encapsulated a set of static helper methods useful
	/// when working with marshaling types.
	/// </summary>
	public static class InteropUtils
	{
		/// <summary>
		/// This method deserializes native unmanaged array of structs into a List of translated structs.
		/// </summary>
		/// <typeparam name="TStruct">The native structure type.</typeparam>
		/// <typeparam name="TResult">The type of the translated items.</typeparam>
		/// <param name="arrayPointer">Pointer to the native array.</param>
		/// <param name="itemsCount">The number of items in the serialized array.</param>
		/// <param name="translator">The method responsible for the deserialization of each item.</param>
		/// <returns>The list of translated items.</returns>
		public static List<TResult> DeserializedUnmanagedStructArray<TStruct, TResult>(
			IntPtr arrayPointer,
			int itemsCount,
			Func<TStruct, TResult> translator)
		{
			var type = typeof (TStruct);
			var list = new List<TResult>();
			var itemSize = Marshal.SizeOf(type);
			for(int i = 0; i < itemsCount; i++)
			{
				// Items are read at a stride of itemSize bytes. With itemSize 12, item 3 starts 36
				// bytes after arrayPointer.
				var item = (TStruct) Marshal.PtrToStructure(new IntPtr(arrayPointer.ToInt64() + (long) itemSize * i), type);
				list.Add(translator(item));
			}
			// If itemsCount is 0 or negative the list is empty. Items keep their native order, and
			// translator runs once for each item.
			return list;
		}
	}
}
