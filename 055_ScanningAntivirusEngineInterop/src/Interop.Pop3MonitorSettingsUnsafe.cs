/*
 * POP3 monitor settings: the shared header, scanning and cleaning modes, a timeout, then a
 * four-byte BOOL flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antivirus.Engine.Interop
{
    internal struct Pop3MonitorSettingsUnsafe
    {
        public MonitorSettingsUnsafe MonitorSettings;
        public ScanningMode ScanningMode;
        public CleaningMode CleaningMode;
        public UInt32 Timeout;
        [MarshalAs(UnmanagedType.Bool)] public Boolean OnlyIncomingMail;
    }
}
