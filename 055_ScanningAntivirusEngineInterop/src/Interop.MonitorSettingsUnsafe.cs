/*
 * Common header that opens every monitor-specific settings struct shown here.
 */
using System;

namespace Scanning.Antivirus.Engine.Interop
{
    internal struct MonitorSettingsUnsafe
    {
        public UInt32 SettingsStructSize;
        public MonitorType Type;
        public IntPtr UserContext;
    }
}
