namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Chunk type for method <see cref="UnsafeNativeMethods.ScanByteStream"/>.
    /// </summary>
    public enum ChunkType : uint
    {
        /// <summary>
        /// First byte chunk.
        /// </summary>
        First = 1,

        /// <summary>
        /// Intermediate byte chunk.
        /// </summary>
        Middle = 2,

        /// <summary>
        /// Final byte chunk.
        /// </summary>
        Last = 3,

        /// <summary>
        /// Atomic byte chunk.
        /// No more bytes will be returned by the callback function.
        /// </summary>
        Atomic = 4
    }
}
