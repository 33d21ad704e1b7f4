/*
 * Supplies AntispamScanner instances to the synchronized singleton base class. Each instance is
 * built from the parameters stored at construction.
 */
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Exchange.Scanning.Antispam
{
    public class AntispamSynchronizedFactory : SynchronizedSingletonProvider<AntispamScanner>
    {
        readonly AntispamScannerParameters _antispamScannerParameters;

        public AntispamSynchronizedFactory(IGuard guard, AntispamScannerParameters antispamScannerParameters) : base(guard)
        {
            AdvancedGuard.CheckValuesNotNull(antispamScannerParameters);

            _antispamScannerParameters = antispamScannerParameters;
        }

        /// <summary>
        /// Each call builds a new scanner; how often it is called is decided by the base class.
        /// </summary>
        protected override AntispamScanner CreateObject()
        {
            return new AntispamScanner(_antispamScannerParameters);
        }
    }
}
