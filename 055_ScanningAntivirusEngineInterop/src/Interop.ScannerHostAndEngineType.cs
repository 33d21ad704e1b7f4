/*
 * Bit flags for the host kind and the engines; for example, Outproc | EngineAntivirus = 5.
 */
using System;

namespace Scanning.Antivirus.Engine.Interop
{
    [Flags]
    public enum ScannerHostAndEngineType : uint
    {
        /// <summary>
        /// Because it is zero, Inproc is the value whenever neither host bit is set.
        /// </summary>
        Inproc = 0,
        Outproc = 1,
        Service = 2,
        EngineAntivirus = 4,
        EngineWebAntivirus = 8,
        EngineAntivirusOld = 16,
        EngineHeuristic = 32,

    }
}
