/*
 * Engine database operations the scanner relies on: filter options, database info, engine version,
 * timed session creation, session-pool reset and disposal.
 */
using System;
using System.Collections.Generic;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam
{
    public interface IBlackWhiteListsConfigurationAwareKasDatabase : IDisposable, IKasSessionPoolResetter
    {
        ICollection<DataBaseFilterOption> DataBaseGetFilterOptions();
        DataBaseInfo GetDataBaseInfo();
        void EngineGetVersion(out uint maj, out uint min, out uint build);
        IKasSession CreateSession(TimeSpan timeout);
    }
}
