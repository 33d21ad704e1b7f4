/*
 * Feeds items into a current aggregator that is created on demand; when that aggregator refuses an
 * item, it is replaced with a new one and the add is retried.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Logging.Aggregation
{
	public class EntriesGrouper<T> : IEntriesGrouper<T>, IDisposable
	{
		private const int AddAttemptCount = 3;

		private bool _disposed;
		private readonly Func<IAggregator<T>> _aggregatorFactory;
		private IAggregator<T> _currentAggregator;
		private readonly object _sync = new object();

		public EntriesGrouper(Func<IAggregator<T>> aggregatorFactory)
		{
			_aggregatorFactory = aggregatorFactory.GetNotNull("aggregatorFactory");
		}

		public void Add(T item)
		{
			Guard.CheckDisposed(_disposed, this);
			AddRecursive(item, 0);
		}

		public void Dispose()
		{
			GetCurrentAggregator().Dispose();
			_disposed = true;
		}
		
		private void AddRecursive(T item, int attemptCount)
		{
			var aggregator = GetCurrentAggregator();
			// The failure callback swaps in a new aggregator unless another thread already has,
			// then retries with a higher attempt count. Attempts 0 to 3 may retry and attempt 4
			// throws, so one item gets at most five TryAdd calls.
			aggregator.TryAdd(item, entry =>
			                                                 	{
                                                        if (attemptCount > AddAttemptCount)
                                                        {
                                                          throw new InvalidOperationException(
                                                            "failed to add item to the groups: too many adding attempt failed");
                                                        }

			                                                 		lock (_sync)
			                                                 		{
			                                                 			// The reference check stops concurrent failures on
			                                                 			// the same aggregator from replacing a newer
			                                                 			// aggregator.
			                                                 			if (ReferenceEquals(_currentAggregator, aggregator))
			                                                 				InvalidateCurrentAggregator();
			                                                 		}
			                                                 		AddRecursive(item, attemptCount + 1);
			                                                 	});
		}

		private IAggregator<T> GetCurrentAggregator()
		{
      lock (_sync)
      {
        // Created lazily under the lock, so all callers share one aggregator until it is
        // invalidated.
        return _currentAggregator ??
          (_currentAggregator = _aggregatorFactory());
      }
		}

		private void InvalidateCurrentAggregator()
		{
			GetCurrentAggregator().Dispose();
      _currentAggregator = _aggregatorFactory();
		}
	}
}
