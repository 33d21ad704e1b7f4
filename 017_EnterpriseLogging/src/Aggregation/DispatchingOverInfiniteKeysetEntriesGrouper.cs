/*
 * Routes each entry to a grouper chosen by a key taken from the entry, and creates a grouper the
 * first time a key is seen. Groupers sit in a list ordered by last use: each hit re-stamps the
 * grouper and moves it to the end, so the oldest sits at the front. On every lookup, groupers
 * unused for longer than the obsolescence period are disposed from the front. Dispose marks the
 * dispatcher disposed and disposes every grouper still held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Logging.Aggregation
{
	public sealed class DispatchingOverInfiniteKeysetEntriesGrouper<TKey, TEntry>: IEntriesGrouper<TEntry>, IDisposable
	{
		private bool _disposed;
		private readonly Func<TKey, IEntriesGrouper<TEntry>> _grouperFactory;
		private readonly Func<TEntry, TKey> _keyExtractor;
		private readonly object _sync = new object();
		/// <summary>
		/// Ordered from least to most recently used; CleanupObsoleteGroupers relies on this order
		/// to stop at the first grouper that is still live.
		/// </summary>
		private readonly LinkedList<StampedGrouper> _groupers = new LinkedList<StampedGrouper>();
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly TimeSpan _grouperObsolensePeriod;

		public DispatchingOverInfiniteKeysetEntriesGrouper(
			Func<TKey, IEntriesGrouper<TEntry>> grouperFactory,
			Func<TEntry, TKey> keyExtractor,
			ICurrentTimeProvider currentTimeProvider,
			TimeSpan grouperObsolencePeriod)
		{
			AdvancedGuard.CheckValuesNotNull(
				new
					{
						grouperFactory,
						keyExtractor,
						currentTimeProvider,
					});

			_grouperFactory = grouperFactory;
			_keyExtractor = keyExtractor;
			_currentTimeProvider = currentTimeProvider;
			_grouperObsolensePeriod = grouperObsolencePeriod;
		}

		public void Add(TEntry item)
		{
			GetEntriesGrouper(_keyExtractor(item))
				.Add(item);
		}

		public void Dispose()
		{
			IEnumerable<StampedGrouper> groupers;
			lock (_sync)
			{
				_disposed = true;
				// The snapshot is taken under the lock, so the groupers are disposed outside it.
				groupers = _groupers.ToArray();
			}

			foreach (var stampedGrouper in groupers)
			{
				stampedGrouper.Dispose();
			}
		}

		private IEntriesGrouper<TEntry> GetEntriesGrouper(TKey key)
		{
			// A candidate grouper is built before the lock is taken, on every call; if the key
			// already has a grouper, the candidate is disposed after the lock is released.
			var stampedGrouper = new StampedGrouper(_grouperFactory(key), _currentTimeProvider.GetCurrentUtcTime(), key);
			IEntriesGrouper<TEntry> existingGrouper;
			lock (_sync)
			{
				Guard.CheckDisposed(_disposed, this);

				CleanupObsoleteGroupers();

				// Find compares through IEquatable, so only keys are matched, not timestamps or
				// grouper instances.
				var currentGrouper = _groupers.Find(stampedGrouper);

				if (currentGrouper == null)
				{
					_groupers.AddLast(stampedGrouper);
					return stampedGrouper.Grouper;
				}

				existingGrouper = RestampGrouper(currentGrouper).Grouper;
			}

			stampedGrouper.Dispose();
			return existingGrouper;
		}

		private StampedGrouper RestampGrouper(LinkedListNode<StampedGrouper> grouperNode)
		{
			var newGrouper = StampedGrouper.CreateRestamped(grouperNode.Value, _currentTimeProvider.GetCurrentUtcTime());
			_groupers.Remove(grouperNode);
			_groupers.AddLast(newGrouper);
			return newGrouper;
		}

		private void CleanupObsoleteGroupers()
		{
			while (_groupers.Any() && IsGrouperObsolete(_groupers.First.Value))
			{
				_groupers.First.Value.Dispose();
				_groupers.RemoveFirst();
			}
		}

		private bool IsGrouperObsolete(StampedGrouper grouper)
		{
			// The comparison is strict: with a 10 minute period, a grouper stamped 12:00 is
			// obsolete at 12:10:01 but not at 12:10:00.
			return _currentTimeProvider.GetCurrentUtcTime() - grouper.TimeStamp > _grouperObsolensePeriod;
		}

		private sealed class StampedGrouper : IEquatable<StampedGrouper>, IDisposable
		{
			private readonly TKey _key;

			public StampedGrouper(IEntriesGrouper<TEntry> grouper, DateTime timeStamp, TKey key)
			{
				AdvancedGuard.CheckValuesNotNull(
					new
						{
							grouper,
						});
				Grouper = grouper;
				TimeStamp = timeStamp;
				_key = key;
			}

			public IEntriesGrouper<TEntry> Grouper { get; private set; }

			public DateTime TimeStamp { get; private set; }

			public static StampedGrouper CreateRestamped(StampedGrouper stampedGrouper, DateTime timeStamp)
			{
				AdvancedGuard.CheckValuesNotNull(
					new
						{
							stampedGrouper
						});

				return new StampedGrouper(stampedGrouper.Grouper, timeStamp, stampedGrouper._key);
			}

			public bool Equals(StampedGrouper other)
			{
				return other._key.Equals(_key);
			}

			public void Dispose()
			{
				Grouper.Dispose();
			}
		}
	}
}
