using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Enterprise.Common;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// Creates the counters of one category, creating the category first where the host has none.
	/// </summary>
	public class PerformanceCounterFactory
	{
		private const string AverageBaseSuffix = " base";

		private readonly string _categoryName;
		private readonly TicksCountProvider _ticksCountProvider;

		public PerformanceCounterFactory(string categoryName, TicksCountProvider ticksCountProvider)
		{
			_categoryName = Guard.GetNotEmpty(categoryName, "categoryName");
			_ticksCountProvider = Guard.GetNotNull(ticksCountProvider, "ticksCountProvider");
		}

		/// <summary>
		/// Creates the category with every counter of the set, unless it already exists.
		/// </summary>
		public void CreateCategory<TVerdict>(ProductFeaturePerformanceCounterSet<TVerdict> counterSet)
		{
			Guard.CheckNotNull(counterSet, "counterSet");
			if (PerformanceCounterCategory.Exists(_categoryName))
			{
				return;
			}

			var counters = new List<CounterCreationData>
				{
					CreationData(counterSet.ActiveScanningThreads.Name, PerformanceCounterType.NumberOfItems32),
					CreationData(counterSet.AverageScanningTime.Name, PerformanceCounterType.AverageTimer32),
					// The base counter must follow its average counter.
					CreationData(counterSet.AverageScanningTime.Name + AverageBaseSuffix, PerformanceCounterType.AverageBase),
					CreationData(counterSet.TotalScanned.Name, PerformanceCounterType.NumberOfItems32),
					CreationData(counterSet.ScansPerSecond.Name, PerformanceCounterType.RateOfCountsPerSecond32),
					CreationData(counterSet.TimedOutScans.Name, PerformanceCounterType.NumberOfItems32)
				};
			counters.AddRange(counterSet.VerdictCounters.Select(verdict => CreationData(verdict.Value.Name, PerformanceCounterType.NumberOfItems32)));

			try
			{
				PerformanceCounterCategory.Create(_categoryName, string.Empty, PerformanceCounterCategoryType.SingleInstance, new CounterCreationDataCollection(counters.ToArray()));
			}
			catch (InvalidOperationException) when (Type.GetType("Mono.Runtime") != null)
			{
				// Mono keeps the categories a process creates in one area of 4 KB, which holds about
				// two features' categories; where it is full the category is not made, and Mono's
				// counters of a missing category count nothing.
			}
		}

		public IIncrementalCounter CreateIncrementalCounter(PerformanceCounterDescriptor descriptor)
		{
			return new IncrementalCounter(OpenCounter(descriptor.Name));
		}

		/// <summary>
		/// A counter of what is in progress: one more from Start until the returned object is disposed.
		/// </summary>
		public IStopwatchCounter CreateInProgressCounter(PerformanceCounterDescriptor descriptor)
		{
			return new InProgressCounter(OpenCounter(descriptor.Name));
		}

		/// <summary>
		/// A counter of the average time from Start until the returned object is disposed.
		/// </summary>
		public IStopwatchCounter CreateAverageTimeCounter(PerformanceCounterDescriptor descriptor)
		{
			return new AverageTimeCounter(OpenCounter(descriptor.Name), OpenCounter(descriptor.Name + AverageBaseSuffix), _ticksCountProvider);
		}

		private PerformanceCounter OpenCounter(string counterName)
		{
			return new PerformanceCounter(_categoryName, counterName, false);
		}

		private static CounterCreationData CreationData(string counterName, PerformanceCounterType counterType)
		{
			return new CounterCreationData(counterName, string.Empty, counterType);
		}

		private sealed class IncrementalCounter : IIncrementalCounter
		{
			private readonly PerformanceCounter _counter;

			public IncrementalCounter(PerformanceCounter counter)
			{
				_counter = counter;
			}

			public void Increment()
			{
				_counter.Increment();
			}
		}

		private sealed class InProgressCounter : IStopwatchCounter
		{
			private readonly PerformanceCounter _counter;

			public InProgressCounter(PerformanceCounter counter)
			{
				_counter = counter;
			}

			public IDisposable Start()
			{
				_counter.Increment();
				return new ActionOnDisposeCaller(() => _counter.Decrement());
			}
		}

		private sealed class AverageTimeCounter : IStopwatchCounter
		{
			private readonly PerformanceCounter _counter;
			private readonly PerformanceCounter _baseCounter;
			private readonly TicksCountProvider _ticksCountProvider;

			public AverageTimeCounter(PerformanceCounter counter, PerformanceCounter baseCounter, TicksCountProvider ticksCountProvider)
			{
				_counter = counter;
				_baseCounter = baseCounter;
				_ticksCountProvider = ticksCountProvider;
			}

			public IDisposable Start()
			{
				var startTicks = _ticksCountProvider.GetTicksCount();
				return new ActionOnDisposeCaller(() =>
					{
						_counter.IncrementBy(_ticksCountProvider.GetTicksCount() - startTicks);
						_baseCounter.Increment();
					});
			}
		}
	}
}
