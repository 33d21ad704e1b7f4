/*
 * File-monitor settings in sequential native layout, starting with the shared monitor header in
 * the same way as the other monitor settings structs.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antivirus.Engine.Interop
{
    internal struct FileMonitorSettingsUnsafe
    {
        public MonitorSettingsUnsafe MonitorSettings;
        public ScanningMode ScanningMode;
        public CleaningMode CleaningMode;
        public UInt32 Timeout;
        public UInt32 SizeLimit;
        /// <summary>
        /// Both masks marshal as pointers to null-terminated UTF-16 strings.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public String ExcludeMask;
        [MarshalAs(UnmanagedType.LPWStr)] public String IncludeMask;
        [MarshalAs(UnmanagedType.U2)] public UInt16 Reserved;
        public FileMonitorMode Mode;
    }
}
