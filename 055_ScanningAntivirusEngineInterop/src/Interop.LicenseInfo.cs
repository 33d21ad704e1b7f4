/*
 * License details laid out sequentially, with UTF-16 strings, for exchange with native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antivirus.Engine.Interop
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LicenseInfo
    {
        public const Int32 MaximalKeyFileNameLength = 256;
        /// <summary>
        /// This is a fixed inline buffer of 256 characters, so the name can hold at most 255
        /// characters plus the null terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaximalKeyFileNameLength)] public String KeyFileName;
        public UInt32 ExpirationDateYear;
        public UInt32 ExpirationDateMonth;
        public UInt32 ExpirationDateDay;
    }
}
