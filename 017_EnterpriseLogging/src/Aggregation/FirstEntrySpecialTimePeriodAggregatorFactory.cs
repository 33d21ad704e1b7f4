/*
 * Creates aggregators for one stream of items and chooses between handling the first entry on its
 * own and aggregating over a time period. Each aggregator it returns is wrapped, so that when the
 * wrapped aggregator rejects an item, the wrapper records which mode the next aggregator should
 * use before it reports the failure. The mode lives in one field shared by all wrappers from this
 * factory, so a CreateAggregator call made from that failure path picks up the new mode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Logging.Aggregation
{
  public sealed class FirstEntrySpecialTimePeriodAggregatorFactory<T>
  {
    /// <summary>
    /// This shared mode is written by every wrapper's failure callback and read on each
    /// CreateAggregator call.
    /// </summary>
    private AggregationState _aggregationState = AggregationState.FirstEntry;
    private readonly TimeSpan _timePeriod;
    private readonly Action<T> _processEntry;
    private readonly ICurrentTimeProvider _currentTimeProvider;
    private readonly Func<IAggregator<T>> _createTimePeriodBasedAggregator;

    public FirstEntrySpecialTimePeriodAggregatorFactory(
      TimeSpan timePeriod,
      Action<T> processEntry,
      ICurrentTimeProvider timeProvider,
      Func<IAggregator<T>> createTimePeriodBasedAggregator)
    {
      AdvancedGuard.CheckValuesNotNull(
        new
          {
            processEntry,
            createTimePeriodBasedAggregator,
            timeProvider
          });

      _timePeriod = timePeriod;
      _currentTimeProvider = timeProvider;
      _createTimePeriodBasedAggregator = createTimePeriodBasedAggregator;
      _processEntry = processEntry;
    }

    public IAggregator<T> CreateAggregator()
    {
      switch (_aggregationState)
      {
        case AggregationState.FirstEntry:
          var trivialAggregator = new TrivialAggregator<T>(_processEntry);
          Action<AggregationState> setter1 = state => _aggregationState = state;
          return new AggregatingOverTimeIfNeeded(
            trivialAggregator,
            setter1,
            _timePeriod,
            _currentTimeProvider);

        case AggregationState.AggregationOverTime:
          var aggregatorOverTime = _createTimePeriodBasedAggregator();
          Action<AggregationState> setter2 = state => _aggregationState = state;
          return new AggregatingOverTimeIfNeeded(
            aggregatorOverTime,
            setter2,
            _timePeriod,
            _currentTimeProvider);

        default:
          throw new InvalidEnumValueException(_aggregationState);
      }
    }

    private sealed class AggregatingOverTimeIfNeeded: IAggregator<T>
    {
      private readonly OnceDoer _recordFirstTimeOnceDoer = new OnceDoer();
      private DateTime _firstEntryAddedTime;
      private readonly TimeSpan _aggregationPeriod;
      private readonly Action<AggregationState> _setAggregationState;
      private readonly IAggregator<T> _wrappedAggregator;
      private readonly ICurrentTimeProvider _currentTimeProvider;
      /// <summary>
      /// Counts the TryAdd calls minus those whose add failed in the wrapped aggregator.
      /// </summary>
      private int _itemsAdded;

      public AggregatingOverTimeIfNeeded(
        IAggregator<T> wrappedAggregator,
        Action<AggregationState> setAggregationState,
        TimeSpan aggregationPeriod,
        ICurrentTimeProvider currentTimeProvider)
      {
        _wrappedAggregator = wrappedAggregator;
        _currentTimeProvider = currentTimeProvider;
        _aggregationPeriod = aggregationPeriod;
        _setAggregationState = setAggregationState;
      }

      public void TryAdd(T item, Action<T> addAtemptFailedAction)
      {
        addAtemptFailedAction.GetNotNull("addAtemptFailedAction");

        Interlocked.Increment( ref _itemsAdded);

        // The time of the first add to this wrapper is recorded once; it starts the period that is
        // checked on failure.
        _recordFirstTimeOnceDoer.DoOnce(
          () =>
            {
              _firstEntryAddedTime = _currentTimeProvider.GetCurrentUtcTime();
            });

        _wrappedAggregator.TryAdd(
          item, 
          entry =>
          {
            var itemsAddedAfterDecrement = Interlocked.Decrement(ref _itemsAdded);

            // Aggregation stays on if other items are still counted or if the first add was
            // recent. For example, with a 5 minute period and a first add at 12:00, a single
            // rejected item at 12:02 gives 2 < 5 and switches to time-period aggregation. At
            // 12:07, when the count drops to 1, the mode returns to FirstEntry.
            var aggregationNeeded =
              itemsAddedAfterDecrement > 1 ||
              _currentTimeProvider.GetCurrentUtcTime() - _firstEntryAddedTime < _aggregationPeriod;

            // The mode is set before the outer failure action, so any aggregator that action
            // creates uses the new mode.
            _setAggregationState(aggregationNeeded ? AggregationState.AggregationOverTime : AggregationState.FirstEntry);

            addAtemptFailedAction(entry);
          });
      }

      public void Dispose()
      {
        _wrappedAggregator.Dispose();
      }
    }

    private enum AggregationState
    {
      FirstEntry,
      AggregationOverTime
    }
  }
}
