/*
 * Behavior-monitor settings: the shared header, then a flag marshalled as a four-byte Win32 BOOL.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antivirus.Engine.Interop
{
    internal struct PdmMonitorSettingsUnsafe
    {
        public MonitorSettingsUnsafe MonitorSettings;
        [MarshalAs(UnmanagedType.Bool)] public Boolean MonitorLocalSystem;
    }
}
