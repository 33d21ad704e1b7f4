/*
 * The constructor builds every counter of a feature's counter set through the factory. It first
 * makes sure the category exists, then opens the stopwatch and incremental counters, plus one
 * incremental counter per verdict. After construction the repository only hands these counters
 * out.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// The counters of a feature's counter set, created in the factory's category.
	/// </summary>
	public class PerformanceCounterRepository<TVerdict> : IPerformanceCounterRepository<TVerdict>
	{
		private readonly IDictionary<TVerdict, IIncrementalCounter> _verdictCounters;

		public PerformanceCounterRepository(ProductFeaturePerformanceCounterSet<TVerdict> counterSet, PerformanceCounterFactory counterFactory)
		{
			AdvancedGuard.CheckValuesNotNull(new { counterSet, counterFactory });

			// Runs first, so that the category and its counters exist, where the host allows it,
			// before any counter is opened by name from it.
			counterFactory.CreateCategory(counterSet);
			ActiveScanningThreads = counterFactory.CreateInProgressCounter(counterSet.ActiveScanningThreads);
			AverageScanningTime = counterFactory.CreateAverageTimeCounter(counterSet.AverageScanningTime);
			TotalScanned = counterFactory.CreateIncrementalCounter(counterSet.TotalScanned);
			ScansPerSecond = counterFactory.CreateIncrementalCounter(counterSet.ScansPerSecond);
			TimedOutScans = counterFactory.CreateIncrementalCounter(counterSet.TimedOutScans);
			_verdictCounters = counterSet.VerdictCounters.ToDictionary(verdict => verdict.Key, verdict => counterFactory.CreateIncrementalCounter(verdict.Value));
		}

		public IStopwatchCounter ActiveScanningThreads { get; private set; }

		public IStopwatchCounter AverageScanningTime { get; private set; }

		public IIncrementalCounter TotalScanned { get; private set; }

		public IIncrementalCounter ScansPerSecond { get; private set; }

		public IIncrementalCounter TimedOutScans { get; private set; }

		public IIncrementalCounter this[TVerdict verdict]
		{
			// A verdict that is absent from the set throws KeyNotFoundException rather than
			// returning null.
			get { return _verdictCounters[verdict]; }
		}
	}
}
