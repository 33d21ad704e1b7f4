using System;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// A trait class for the string marshaling using Win32 services.
    /// The primary idea is to have an AbstractProduct pattern which
    /// adapts the Win32 string methods such as wcscpy, strcpy, etc.
    /// to be applied to the string array demarshaling algorithm
    /// which corresponds to the abstract factory pattern. The Factory
    /// instance of the Abstract factory pattern is the StringArrayMarshaler.
    /// </summary>
    public abstract class StringTrait
    {

        #region Public interface

        /// <summary>
        /// Retrieves the number of bytes needed to store the parameter in the heap.
        /// </summary>
        /// <param name="source">The string in question.</param>
        /// <returns>Size of the data in bytes.</returns>
        public abstract int GetBufferSize(string source);

        /// <summary>
        /// Copies the specified string into a buffer.
        /// </summary>
        /// <param name="source">Source string.</param>
        /// <param name="buffer">Starting address fo the buffer.</param>
        public abstract void CopyString(string source, IntPtr buffer);

        /// <summary>
        /// Read a string from the heap into the managed .Net string object.
        /// </summary>
        /// <param name="buffer">The starting address of the string in the heap.</param>
        /// <returns>The managed string.</returns>
        public abstract string Readstring(IntPtr buffer);

        #endregion

        /// <summary>
        /// Retrieves the size of a single character in bytes.
        /// </summary>
        public abstract int CharSize
        {
            // The size of one character in bytes, which implementations use in GetBufferSize and
            // CopyString. CopyString must never write more than GetBufferSize bytes, or it
            // overwrites the next string.
            get;
        }
    }
}
