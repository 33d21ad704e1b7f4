using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Enterprise.Common;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// This class provides a set of static methods which allows easy string
    /// array marshaling.
    /// </summary>
    public static class StringArrayMarshaler
    {
        #region Public interface of the StringArrayMarshaler class

        /// <summary>
        /// Allocates the needed memory and fills it with string data using the Unicode string trait.
        /// </summary>
        /// <param name="strings">String data we want to marshal.</param>
        /// <returns>The allocated memory handle containing the marshalled string data.</returns>
        public static SafeCoAllocatedMemoryHandle MarshalToNative(ICollection<string> strings)
		{
			// Unicode is the default: UTF-16 with a two-byte terminator.
			return MarshalToNative(strings, new UnicodeStringTrait());
		}

        /// <summary>
        /// Allocates the needed memory and fills it with string data using the specified string trait
        /// implementation.
        /// </summary>
        /// <param name="strings">String data we want to marshal.</param>
        /// <param name="stringTrait">The string manipulating method adapter.</param>
        /// <returns>The allocated memory handle containing the marshalled string data.</returns>
        public static SafeCoAllocatedMemoryHandle MarshalToNative(ICollection<string> strings, StringTrait stringTrait)
        {
            Guard.CheckNotNull(strings, "strings");

            // The layout is Count + 1 pointer slots followed by the strings back to back. For
            // ["ab", "c"] on a 64-bit process this is 24 + 6 + 4 = 34 bytes, with the strings at
            // offsets 24 and 30. The collection is enumerated twice, so it must give the same
            // strings both times.
            SafeCoAllocatedMemoryHandle handle = Win32Imports.CoTaskMemAlloc(CalculateBufferLength(strings, stringTrait));
			// The first string starts right after the table, including its terminating null slot.
			int nextStringOffset = (strings.Count + 1) * IntPtr.Size;
			int count = 0;
            IntPtr pointerChunk = handle.DangerousGetHandle();

            foreach (string str in strings)
			{
				// Slot count receives the address where this string's data is about to be copied.
				IntPtr address = Offset(pointerChunk, nextStringOffset);

				//Writing the string address is the buffer.
				Marshal.WriteIntPtr(Offset(pointerChunk, count * IntPtr.Size), address);
                
				//Writing the string data on the same address.
                stringTrait.CopyString(str, address);

				//Adjusting the buffer offset.
                nextStringOffset += stringTrait.GetBufferSize(str);
				
				count++;
			}

            // The extra slot at index Count gets a null pointer; for two strings on a 64-bit
            // process that is offset 16.
            Marshal.WriteIntPtr(Offset(pointerChunk, count * IntPtr.Size), IntPtr.Zero);
			return handle;
		}

        /// <summary>
        /// Read strings array into managed arrays.
        /// </summary>
        /// <param name="buffer">A pointer to null-terminated array of pointers to null-terminated strings.</param>
        /// <param name="count">Number of strings in such array.</param>
        /// <param name="stringTrait">The string manipulating method adapter.</param>
        /// <returns>Dynamic array of strings</returns>
        public static string[] Demarshal(IntPtr buffer, int count, StringTrait stringTrait)
		{
			// Exactly count pointers are read, and the null terminator is not used. A count of 0
			// gives an empty array.
			if(buffer == IntPtr.Zero)
                throw new ArgumentNullException("buffer");

			if(count < 0)
                throw new ArgumentOutOfRangeException("count");

			var result = new string[count];

			for(int i = 0; i < count; i++)
			{
                //Reading the address of the string from the buffer and reading the string from it
				var stringOffset = Marshal.ReadIntPtr(buffer, IntPtr.Size*i);
				// A null slot inside the first count entries makes UnicodeStringTrait throw
				// ArgumentNullException.
				result[i] = stringTrait.Readstring(stringOffset);
			}

			return result;
		}

        #endregion

        #region Static helper methods

        /// <summary>
        /// Calculates the buffer length by getting the string array consecutive string
        /// lengths.
        /// </summary>
        /// <param name="strings">String dynamic array.</param>
        /// <param name="stringTrait">The string manipulating method adapter.</param>
        /// <returns>The buffer length in bytes.</returns>
        private static int CalculateBufferLength(ICollection<string> strings, StringTrait stringTrait)
        {
            // For example, 2 strings on a 64-bit process need (2 + 1) * 8 = 24 bytes of pointers
            // plus the string sizes.
            return ((strings.Count + 1) * IntPtr.Size) + CalculateStringsLength(strings, stringTrait);
        }

        /// <summary>
        /// Calculates the strings lengths.
        /// </summary>
        /// <param name="strings">The strings to measure.</param>
        /// <param name="stringTrait">The string manipulating method adapter.</param>
        /// <returns>The sum of the string buffer sizes in bytes.</returns>
        private static int CalculateStringsLength(IEnumerable<string> strings, StringTrait stringTrait)
        {
            int sumOfLengths = 0;

            foreach (var word in strings)
            {
                // GetBufferSize must include the terminator, because the next string is placed
                // right after this one.
                sumOfLengths += stringTrait.GetBufferSize(word);
            }

            return sumOfLengths;
        }

        /// <summary>
        /// A helper method which allows easier pointer arithmetics.
        /// </summary>
        /// <param name="basePointer"> The base address in the heap.</param>
        /// <param name="offset">The distance from the base pointers.</param>
        /// <returns>New pointer.</returns>
        private static IntPtr Offset(IntPtr basePointer, int offset)
        {
            // The offset is in bytes.
            return new IntPtr(basePointer.ToInt64() + offset);
        }

        #endregion
    }
}
