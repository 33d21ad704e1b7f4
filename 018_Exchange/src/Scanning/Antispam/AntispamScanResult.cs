/*
 * Serializable result of one antispam scan: timeout flag, engine result, database info and
 * binaries version. The setters are internal, so only this assembly fills it in.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

namespace Scanning.Antispam
{
    [Serializable]
    public class AntispamScanResult
    {
        public bool IsScanTimedOut { get; internal set; }
        public KasScanResult EngineResult { get; internal set; }
        public DataBaseInfo DataBaseInfo { get; internal set; }
        public Version BinariesVersion { get; internal set; }

        /// <summary>
        /// BinariesVersion is left out of this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{{IsScanTimedOut: {0}; EngineResult: {1}; DataBaseInfo: {2}}}", IsScanTimedOut,
                                 EngineResult, DataBaseInfo);
        }
    }
}
