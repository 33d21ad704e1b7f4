/*
 * Web monitor settings: the shared header, raw 32-bit flags and a timeout, then a 16-bit reserved
 * field.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antivirus.Engine.Interop
{
    internal struct WebMonitorSettingsUnsafe
    {
        public MonitorSettingsUnsafe MonitorSettings;
        public UInt32 Flags;
        public UInt32 Timeout;
        [MarshalAs(UnmanagedType.U2)] public UInt16 Reserved;
    }
}
