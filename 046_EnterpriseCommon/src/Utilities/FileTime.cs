/*
 * Low and high 32-bit halves, laid out sequentially with 4-byte packing.
 */
using System.Runtime.InteropServices;

namespace Enterprise.Common.Utilities
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FileTime
    {
        public uint LowDateTime;

        public uint HighDateTime;
    }
}
