using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;

namespace Enterprise.Scanning.Antivirus
{
    /// <summary>
    /// Value object for the <see cref="AntivirusScanResult"/> and other scan result meta data.
    /// </summary>
    public sealed class AntivirusCumulativeScanResult
    {
        /// <summary>
        /// Never null: the constructor seeds a list and the setter rejects null, so VirusesFound
        /// and the event handlers can use it without checks.
        /// </summary>
        private ICollection<ThreatDetectedEventArgs> _threatDetectedEventArgsCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusCumulativeScanResult"/> class.
        /// </summary>
        public AntivirusCumulativeScanResult()
        {
            ThreatDetectedEventArgsCollection = new List<ThreatDetectedEventArgs>();
            ScanStatistics = new ScanStatistics();
        }
        /// <summary>
        /// Gets the <see cref="AntivirusScanResult"/>.
        /// </summary>
		public AntivirusScanResult EngineResult { get; set; }
        /// <summary>
        /// Gets the statistic of the scan action.
        /// </summary>
		public ScanStatistics ScanStatistics { get; private set; }
        /// <summary>
        /// Specifies if corrupted objects had been found.
        /// </summary>
		public bool CorruptedObjectFound { get { return ScanStatistics.CorruptedCount > 0; } }
        /// <summary>
        /// Specifies if password protected objects had been found.
        /// </summary>
		public bool PasswordProtectedFound { get { return ScanStatistics.PasswordProtectedCount > 0; } }
        /// <summary>
        /// Gets a collection of <see cref="ThreatDetectedEventArgs"/> of all the found threats.
        /// </summary>
        public ICollection<ThreatDetectedEventArgs> ThreatDetectedEventArgsCollection
        {
            get { return _threatDetectedEventArgsCollection; }
            set
            {
                // Replacing the collection after SubscribeToScanTaskEvents is fine, because the
                // handlers read the property on each event rather than capturing the old list.
                AdvancedGuard.CheckValuesNotNull(new { value });
                _threatDetectedEventArgsCollection = value;
            }
        }
        /// <summary>
        /// Gets the incidents found as a delimiter separated string.
        /// </summary>
		public string VirusesFound { get { return ThreatDetectedEventArgsCollection.JoinToString("; ", item => item.ThreatName); } }
        /// <summary>
        /// Subscribes to the <see cref="IAntivirusScanningTask"/> event handlers.
        /// </summary>
        public void SubscribeToScanTaskEvents(IAntivirusScanningTask scanTask)
        {
            AdvancedGuard.CheckValuesNotNull(new { scanTask });

            // Detected and suspected threats both land in the same collection, so VirusesFound
            // lists suspicious objects alongside confirmed ones.
            Action<ThreatDetectedEventArgs> appendVirusToList = eventArgs => ThreatDetectedEventArgsCollection.Add(eventArgs);

            // Handlers are added on every call and never removed; subscribing twice to the same
            // task records each threat twice and doubles every count.
            scanTask.ThreatDetected += (_, eventArgs) => appendVirusToList(eventArgs);

            scanTask.ThreatSuspected += (_, eventArgs) =>
            {
                // A suspected threat is counted here and also appended to the threat list, unlike
                // a detected threat, which only goes to the list.
                ScanStatistics.SuspiciousCount++;

                appendVirusToList(eventArgs);
            };

            scanTask.CurabitityVerdict += (_, eventArgs) =>
            {
                // Every verdict other than Curable is counted as non-curable.
                if (eventArgs.Value == CurabilityVerdict.Curable)
                    ScanStatistics.CurableCount++;
                else
                    ScanStatistics.NonCurableCount++;
            };

            scanTask.ObjectFoundToBeCorrupted += (_, __) => ScanStatistics.CorruptedCount++;

            scanTask.ObjectFoundToBePasswordProtected += (_, __) => ScanStatistics.PasswordProtectedCount++;
        }

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="AntivirusCumulativeScanResult"/>.
		/// </summary>
		public override string ToString()
		{
			// VirusesFound joins threat names with "; ", for example "A; B" for two threats, and
			// is empty when none were found.
			return string.Format(@"EngineResult=""{0}"" CorruptedObjectFound=""{1}"" PasswordProtectedFound=""{2}"" VirusesFound=""{3}""", EngineResult, CorruptedObjectFound, PasswordProtectedFound, VirusesFound);
		}
    }
}
