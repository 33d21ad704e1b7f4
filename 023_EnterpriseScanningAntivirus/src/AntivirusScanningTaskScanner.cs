using System;
using Enterprise.Common;
using Enterprise.Common.Utilities;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;

namespace Enterprise.Scanning.Antivirus
{
    /// <summary>
    /// Examines a <see cref="IAntivirusScanningTask"/> for threats.
    /// </summary>
    public sealed class AntivirusScanningTaskScanner
    {
        /// <summary>
        /// Starts the specified scan task and waits for the result.
        /// </summary>
        /// <param name="scanTask">The <see cref="IAntivirusScanningTask"/>.</param>
        /// <returns>
        /// An instance of <see cref="AntivirusCumulativeScanResult"/>.
        /// </returns>
        public AntivirusCumulativeScanResult Scan(IAntivirusScanningTask scanTask)
        {
            var result = new AntivirusCumulativeScanResult();
            // Subscribe before Scan so no threat or statistic event raised during the scan is
            // missed.
            result.SubscribeToScanTaskEvents(scanTask);

            try
            {
                var antivirusLibraryScanResult = scanTask.Scan();
                // The engine's own result is mapped onto this library's enum; values are converted
                // by EnumMapper.
                result.EngineResult = EnumMapper.Map<global::Scanning.Antivirus.Engine.Interop.ScanResult, AntivirusScanResult>(antivirusLibraryScanResult);

                Scanned(antivirusLibraryScanResult);
            }
            catch (AntivirusEngineException exception) when (exception.ErrorCode == NativeErrorCode.Timeout)
            {
                result.EngineResult = AntivirusScanResult.TimedOut;

                TimedOutted();
            }

            return result;
        }
        /// <summary>
        /// Occurs when a scan task was finished.
        /// </summary>
        public event Action<global::Scanning.Antivirus.Engine.Interop.ScanResult> Scanned = Actions.DoNothing<global::Scanning.Antivirus.Engine.Interop.ScanResult>;
        /// <summary>
        /// Occurs when a scan task timed outted.
        /// </summary>
        public event Action TimedOutted = Actions.DoNothing;
    }
}
