namespace Common.PerformanceCounters
{
	/// <summary>
	/// The performance counters of a scanning feature, with one counter per verdict.
	/// </summary>
	public interface IPerformanceCounterRepository<in TVerdict>
	{
		/// <summary>
		/// Counts the scans in progress, from Start until the returned object is disposed.
		/// </summary>
		IStopwatchCounter ActiveScanningThreads { get; }

		IStopwatchCounter AverageScanningTime { get; }

		IIncrementalCounter TotalScanned { get; }

		IIncrementalCounter ScansPerSecond { get; }

		IIncrementalCounter TimedOutScans { get; }

		IIncrementalCounter this[TVerdict verdict] { get; }
	}
}
