/*
 * Groups the descriptors of one scanning feature's counters: five fixed ones for active threads,
 * average time, totals, rate and timed-out scans, plus one per verdict value. A derived class
 * hands them all to the protected constructor. The constructor stores them in properties that only
 * it sets. Nothing here creates or updates the counters themselves.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// The performance counters of a scanning feature whose verdicts are
	/// <typeparamref name="TVerdict"/>; one shared instance per feature.
	/// </summary>
	public abstract class ProductFeaturePerformanceCounterSet<TVerdict>
	{
		protected ProductFeaturePerformanceCounterSet(PerformanceCounterDescriptor activeScanningThreads, PerformanceCounterDescriptor averageScanningTime,
			PerformanceCounterDescriptor totalScanned, PerformanceCounterDescriptor scansPerSecond, PerformanceCounterDescriptor timedOutScans,
			IEnumerable<KeyValuePair<TVerdict, PerformanceCounterDescriptor>> verdictCounters)
		{
			// All six arguments go through the null check before any property is assigned. An
			// empty verdict sequence is not null and is accepted.
			AdvancedGuard.CheckValuesNotNull(new { activeScanningThreads, averageScanningTime, totalScanned, scansPerSecond, timedOutScans, verdictCounters });
			ActiveScanningThreads = activeScanningThreads;
			AverageScanningTime = averageScanningTime;
			TotalScanned = totalScanned;
			ScansPerSecond = scansPerSecond;
			TimedOutScans = timedOutScans;
			// ToList reads the sequence once into a new list, so a lazy query passed in is not run
			// again each time VerdictCounters is enumerated. The descriptors inside are the same
			// objects.
			VerdictCounters = verdictCounters.ToList();
		}

		public PerformanceCounterDescriptor ActiveScanningThreads { get; private set; }

		public PerformanceCounterDescriptor AverageScanningTime { get; private set; }

		public PerformanceCounterDescriptor TotalScanned { get; private set; }

		public PerformanceCounterDescriptor ScansPerSecond { get; private set; }

		public PerformanceCounterDescriptor TimedOutScans { get; private set; }

		/// <summary>
		/// One counter per verdict.
		/// </summary>
		public IEnumerable<KeyValuePair<TVerdict, PerformanceCounterDescriptor>> VerdictCounters { get; private set; }
	}
}
