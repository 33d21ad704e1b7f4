/*
 * Monitor kinds are numbered 1 to 5, which leaves default(MonitorType), zero, unnamed.
 */
using System;

namespace Scanning.Antivirus.Engine.Interop
{
    public enum MonitorType : UInt32
    {
        File = 1,
        Pop3 = 2,
        Smtp = 3,
        Web = 4,
        Pdm = 5,
    }
}
