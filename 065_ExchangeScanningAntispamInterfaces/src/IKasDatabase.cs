using System;
using System.Collections.Generic;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// A loaded antispam database; scans run in the sessions it creates.
    /// </summary>
    public interface IKasDatabase : IDisposable
    {
        IKasSession CreateSession(BlackWhiteLists blackWhiteLists);
        DataBaseInfo GetDataBaseInfo();
        ICollection<DataBaseFilterOption> DataBaseGetFilterOptions();
        void EngineGetVersion(out uint maj, out uint min, out uint build);
    }
}
