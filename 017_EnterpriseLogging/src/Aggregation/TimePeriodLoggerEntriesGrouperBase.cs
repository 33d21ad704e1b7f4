/*
 * Base for factories that turn grouping settings into entry groupers, one per key. For each key it
 * looks up grouping settings by event id. With grouping off, entries go straight to the processor;
 * with it on, an EntriesGrouper collects them through time-period aggregators. Each finished set
 * is passed on as its single entry when it has one item, and as the subclass's aggregated entry
 * when it has more. FirstElementAggregationHandling decides whether a key's first entry is handled
 * on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Logging.ComponentLogging;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Enterprise.Logging.Aggregation
{
	public abstract class TimePeriodLoggerEntriesGrouperBase<TKey> : IEntriesGrouperFactory<LogEntry>
	{
		private readonly IDelayedJobExecuter _delayedJobExecuter;
    private readonly FirstElementAggregationHandling _firstElementHandling;
		private readonly IGroupingInfoProvider _groupingInfoProvider;
		private readonly ICurrentTimeProvider _currentTimeProvider;

    public abstract IEntriesGrouper<LogEntry> CreateEntriesGrouper(Action<LogEntry> entryProcessor);

    protected abstract int GetEventId(TKey key);

		protected abstract LogEntry AggregateEntries(IEnumerable<LogEntry> entries);

		protected TimePeriodLoggerEntriesGrouperBase(
			IDelayedJobExecuter delayedJobExecuter,
      FirstElementAggregationHandling firstElementHandling,
			IGroupingInfoProvider groupingInfoProvider,
			ICurrentTimeProvider currentTimeProvider)
		{
      Enterprise.Common.AdvancedGuard.CheckValuesNotNull(
				new
				{
          delayedJobExecuter,
          groupingInfoProvider,
					currentTimeProvider
				});

			_delayedJobExecuter = delayedJobExecuter;
      _firstElementHandling = firstElementHandling;
			_groupingInfoProvider = groupingInfoProvider;
			_currentTimeProvider = currentTimeProvider;
		}

		protected ICurrentTimeProvider CurrentTimeProvider
		{
			get { return _currentTimeProvider; }
		}

		protected Func<TKey, IEntriesGrouper<LogEntry>> GetGrouperFactory(Action<LogEntry> entryProcessor)
		{
			return key =>
			       	{
			       		// The settings are read each time the returned factory is called for a
			       		// key.
			       		if (!_groupingInfoProvider.GetGroupingInfoForEventId(GetEventId(key)).IsGroupingEnabled)
			       		{
			       			return new TrivialEntriesGrouper<LogEntry>(entryProcessor);
			       		}
			       		return CreatePrimitiveEntriesGrouper(key, entryProcessor);
			       	};
		}

		protected LogEntry CreateAggregatedEntryProperties(IEnumerable<LogEntry> entries)
		{
			// First throws on an empty sequence, so at least one entry is needed; the message is
			// left empty.
			return new LogEntry(
				string.Empty,
				entries.First().Categories,
				entries.First().Priority,
				entries.First().EventId,
				entries.First().Severity,
				entries.First().Title,
        null);
		}

		private void ProcessEntriesSet(IEnumerable<LogEntry> entries, Action<LogEntry> entryProcessor)
		{
			var entryList = entries;
			// An empty set produces nothing, and a set of one entry is passed on unchanged without
			// calling AggregateEntries.
			if (entryList.Count() == 0)
			{
				return;
			}

			entryProcessor(
				entryList.Count() == 1
					? entryList.First()
					: AggregateEntries(entryList));
		}

		private IEntriesGrouper<LogEntry> CreatePrimitiveEntriesGrouper(TKey key, Action<LogEntry> entryProcessor)
		{
			return new EntriesGrouper<LogEntry>(
				CreateAggregator(key, entryProcessor));
		}

		private Func<IAggregator<LogEntry>> CreateAggregator(TKey key,
      Action<LogEntry> entryProcessor)
		{
			// The period is looked up each time this factory creates an aggregator; a
			// GroupPeriodInMinutes of 5 gives a 5 minute window.
			var timePeriodBasedAggregatorFactory = new Func<IAggregator<LogEntry>>(() =>
				new TimePeriodAggregator<LogEntry>(
					_delayedJobExecuter,
					entries => ProcessEntriesSet(entries, entryProcessor),
					TimeSpan.FromMinutes
						(_groupingInfoProvider.GetGroupingInfoForEventId(GetEventId(key)).GroupPeriodInMinutes)));

      switch (_firstElementHandling)
      {
        case FirstElementAggregationHandling.HandleSeparetely:
          // In this branch the period is read once, when the key's aggregator factory is built,
          // and the returned method starts the key in its first-entry mode.
          return new FirstEntrySpecialTimePeriodAggregatorFactory<LogEntry>(TimeSpan.FromMinutes
						(_groupingInfoProvider.GetGroupingInfoForEventId(GetEventId(key)).GroupPeriodInMinutes),
          entryProcessor,
          _currentTimeProvider,
          timePeriodBasedAggregatorFactory).CreateAggregator;

        case FirstElementAggregationHandling.TreatAsOthers:
          return timePeriodBasedAggregatorFactory;

        default:
          throw new InvalidEnumValueException(_firstElementHandling);
      }
		}
	}
}
