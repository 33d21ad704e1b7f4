/*
 * Behavior-monitor outcomes as 32-bit values, numbered from Unknown (0) to ProcessTerminated (5).
 */
using System;

namespace Scanning.Antivirus.Engine.Interop
{
    public enum PdmActions : UInt32
    {
        Unknown,
        Detect,
        Rollback,
        TerminateFailed,
        RollbackFailed,
        ProcessTerminated
    }
}
