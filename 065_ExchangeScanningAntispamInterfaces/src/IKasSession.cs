using System;
using System.Collections.Generic;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// A scanning session: the message is given in one or more chunks, the verdict is read after
    /// the last one.
    /// </summary>
    public interface IKasSession : IDisposable
    {
        void SessionScan(Envelope envelope, byte[] mime, bool theLastChunk, KasConfiguration configuration, ICollection<FilterCheckOption> filterOptions);
        void SessionScanNext(byte[] mime, bool theLastChunk);
        bool SessionIsNextScanNeeded();
        KasScanResult SessionGetScanResult();
    }
}
