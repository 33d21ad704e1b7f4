/*
 * Exposes one antispam scanner through four interfaces but holds no scanner itself. Every member
 * calls the delegate to get the scanner and forwards the call to it, so nothing is resolved until
 * a member is used.
 */
using System;

using Enterprise.Common;

using global::Scanning.Antispam;

namespace Exchange.Scanning.Antispam
{
    public class AntispamScannerLazyWrapper : IAntispamScanner, IAntispamScannerManager, IAntispamBinariesVersionProvider, IKasSessionPoolResetter
    {
        /// <summary>
        /// Invoked once per member call; each call works on whatever scanner the delegate returns
        /// at that moment.
        /// </summary>
        private readonly Func<AntispamScanner> _getAntispamScanner;

        public AntispamScannerLazyWrapper(Func<AntispamScanner> getAntispamScanner)
        {
            AdvancedGuard.CheckValuesNotNull(getAntispamScanner);

            _getAntispamScanner = getAntispamScanner;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the returned scanner does not implement
        /// IKasSessionPoolResetter.
        /// </summary>
        public void ResetSessionPool()
        {
            ((IKasSessionPoolResetter) _getAntispamScanner()).ResetSessionPool();
        }

        public Version GetVersion()
        {
            return _getAntispamScanner().GetVersion();
        }

        public void ReloadDataBase()
        {
            _getAntispamScanner().ReloadDataBase();
        }

        public AntispamScanResult Scan(Guid storeObjectId, 
                                       Interfaces.Envelope envelope, 
                                       AntispamScanSettings settings)
        {
            return _getAntispamScanner().Scan(storeObjectId, envelope, settings);
        }
    }
}
