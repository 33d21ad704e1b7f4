using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// This class contains a set of simple stream copying
    /// methods.
    /// </summary>
    public static class StreamToStream
    {
        /// <summary>
        /// Copies the contents of one <see cref="IStream"/> to a second <see cref="IStream"/>.
        /// </summary>
        /// <param name="source"> A reference to the source stream.</param>
        /// <param name="destination">A reference to the destination stream.</param>
        /// <returns>A reference to the destination stream.</returns>
        public static IStream CarryAll(IStream source, IStream destination)
		{
            // Null streams are reported as COMException with an HRESULT.
            ComGuard.CheckNotNull(source, "source");
            ComGuard.CheckNotNull(destination, "destination");
            return CarryAllImpl(source, destination);
        }

        /// <summary>
        /// Copies the contents of an <see cref="IStream"/> to a <see cref="Stream"/>.
        /// </summary>
        /// <param name="source"> A reference to the source stream.</param>
        /// <param name="destination">A reference to the destination stream.</param>
        /// <returns>A reference to the destination stream.</returns>
        public static Stream CarryAll(IStream source, Stream destination)
        {
            ComGuard.CheckNotNull(source, "source");
            ComGuard.CheckNotNull(destination, "destination");
            // The source's CopyTo writes through the adapter into destination. The adapter holds
            // no native resources, so it is not disposed.
            CarryAllImpl(source, new StreamToComStreamAdapter(destination));
            return destination;
        }

        /// <summary>
        /// Copies the contents of a <see cref="Stream"/> to an <see cref="IStream"/>.
        /// </summary>
        /// <param name="source"> A reference to the source stream.</param>
        /// <param name="destination">A reference to the destination stream.</param>
        /// <returns>A reference to the destination stream.</returns>
        public static IStream CarryAll(Stream source, IStream destination)
        {
            Guard.CheckNotNull(source, "source");
            Guard.CheckNotNull(destination, "destination");
            // The adapter's own CopyTo reads at most the requested count, so the loop in
            // CarryAllImpl copies source chunk by chunk until it ends.
            CarryAllImpl(new StreamToComStreamAdapter(source), destination);
            return destination;
        }

        /// <summary>
        /// A helper method that copies data from one <see cref="IStream"/> to another.
        /// </summary>
        /// <param name="source"> A reference to the source stream.</param>
        /// <param name="destination">A reference to the destination stream.</param>
        /// <returns>A reference to the destination stream.</returns>
        private static IStream CarryAllImpl(IStream source, IStream destination)
        {
            // Both 8-byte blocks are reused for every chunk, and each CopyTo overwrites them.
            using (var bytesReadPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
            using (var bytesWrittenPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
            {
                long bytesRead;

                // Copying repeats while a full 4 * 1024 = 4096-byte chunk was read. A shorter
                // chunk ends the loop. A length that is an exact multiple of 4096 costs one extra
                // call that reads 0.
                do
                {
                    source.CopyTo(destination, ByteCount * 1024, bytesReadPtr.DangerousGetHandle(),
                                  bytesWrittenPtr.DangerousGetHandle());

                    bytesRead = Marshal.ReadInt64(bytesReadPtr.DangerousGetHandle());
                    long bytesWritten = Marshal.ReadInt64(bytesWrittenPtr.DangerousGetHandle());

                    // Writing fewer bytes than were read stops the copy with StreamWriteException.
                    if (bytesRead > bytesWritten)
                        throw new StreamWriteException();
                } while (ByteCount * 1024 == bytesRead);
            }
            return destination;
        }
        
        /// <summary>
        /// The size of a copied chunk in kilobytes.
        /// </summary>
        private const int ByteCount = 4;
    }

    /// <summary>
    /// Thrown when fewer bytes were written than read while copying streams.
    /// </summary>
    [Serializable]
    internal sealed class StreamWriteException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StreamWriteException"/> class.
        /// </summary>
        public StreamWriteException() 
		{ }
    }
}
