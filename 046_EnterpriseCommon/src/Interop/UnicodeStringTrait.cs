using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// This class implements string manipulating methods suitable
    /// for working with Unicode strings such as wcscpy.
    /// </summary>
    public sealed class UnicodeStringTrait : StringTrait
    {
        /// <summary>
        /// Copies the specified string into a buffer.
        /// </summary>
        /// <param name="source">Source string.</param>
        /// <param name="buffer">Starting address fo the buffer.</param>
        public override void CopyString(string source, IntPtr buffer)
        {
            Guard.CheckNotNull(source, "source");
            if(buffer == IntPtr.Zero)
                throw new ArgumentNullException("buffer");

            // This copies Length UTF-16 characters without a terminator, and the next line adds
            // the two-byte zero. For "ab", bytes 0 to 3 hold the characters and bytes 4 and 5 hold
            // the terminator, 6 bytes in all, matching GetBufferSize.
            Marshal.Copy(source.ToCharArray(), 0, buffer, source.Length);
            Marshal.WriteInt16(buffer, source.Length * CharSize, 0);
        }

        /// <summary>
        /// Retrieves the number of bytes needed to store the parameter in the heap.
        /// </summary>
        /// <param name="source">The string in question.</param>
        /// <returns>Size of the data in bytes.</returns>
        public override int GetBufferSize(string source)
        {
            // The extra character is the terminator, so "" still needs 2 bytes.
            return (source.Length + 1) * CharSize;
        }

        /// <summary>
        /// Read a string from the heap into the managed .Net string object.
        /// </summary>
        /// <param name="buffer">The starting address of the string in the heap.</param>
        /// <returns>The managed string.</returns>
        public override string Readstring(IntPtr buffer)
        {
            if(buffer == IntPtr.Zero)
                throw new ArgumentNullException("buffer");

            // Reading stops at the first null character, so an embedded null cuts the string
            // short.
            return Marshal.PtrToStringUni(buffer);
        }

        /// <summary>
        /// Gets unicode char size (2 bytes)
        /// </summary>
        public override int CharSize
        {
            get { return 2; }
        }
    }
}
