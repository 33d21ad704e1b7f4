/*
 * Bit flags for trusted-process exemptions; SslOnly jumps to 0x80, which leaves bits 0x10 to 0x40
 * unused.
 */
using System;

namespace Scanning.Antivirus.Engine.Interop
{
    [Flags]
    public enum TrustedProcessFlags : uint
    {
        OpenFiles = 0x00000001,
        Behavior = 0x00000002,
        Registry = 0x00000004,
        Network = 0x00000008,
        SslOnly = 0x00000080
    }
}
