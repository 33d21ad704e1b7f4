/*
 * Bounds an IQueue by evicting the oldest item once the length limit is exceeded. Enqueue adds
 * first and then removes one item if the count went over the limit. Each eviction raises Overflown
 * and then ItemPurged with the dropped item. Subscriptions to both events are swapped in with
 * compare-and-exchange rather than a lock.
 */
using System;
using System.Threading;

namespace Enterprise.Common.Threading
{
	public sealed class LimitedQueue<T> : IQueue<T>
	{
		private readonly int _maxQueueLength;
		private readonly IQueue<T> _list = new Queue<T>();

		/// <summary>
		/// Both handler fields start as DoNothing, so they can be invoked without null checks.
		/// </summary>
		private Action _overflown = Actions.DoNothing;
		private Action<T> _itemPurged = Actions.DoNothing;

		public LimitedQueue(Int32 maxQueueLength)
		{
			Guard.CheckTrue(maxQueueLength > 0,
			                () => new ArgumentOutOfRangeException("maxQueueLength", "maxQueueLength must be larger than zero"));


			_maxQueueLength = maxQueueLength;
			// Items the inner queue drops on Clear are reported to this queue's subscribers.
			_list.ItemPurged += item => _itemPurged(item);
		}

		#region Implementation of IQueue<T>

		public void Enqueue(T item)
		{
			_list.Enqueue(item);
			// Example: with a limit of 2, enqueuing a, b, c leaves b and c. Item a is dequeued,
			// Overflown fires, and then ItemPurged(a) fires.
			if (_list.Count <= _maxQueueLength)
				return;
			T itemPurged = _list.Dequeue();
			_overflown();
			_itemPurged(itemPurged);
		}

		public T Dequeue()
		{
			return _list.Dequeue();
		}

		public void Clear()
		{
			_list.Clear();
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public event Action Overflown
		{
			add
			{
				Action original;
				Action current = _overflown;
				do
				{
					original = current;
					Action result = original + value;
					// Retries until no other thread replaced the delegate between the read and the
					// exchange, so concurrent subscriptions are not lost.
					current = Interlocked.CompareExchange(ref _overflown, result, original);
				} while (current != original);
			}
			remove
			{
				Action original;
				Action current = _overflown;
				do
				{
					original = current;
					Action result = original - value;
					current = Interlocked.CompareExchange(ref _overflown, result, original);
				} while (current != original);
			}
		}

		public event Action<T> ItemPurged
		{
			add
			{
				Action<T> original;
				Action<T> current = _itemPurged;
				do
				{
					original = current;
					Action<T> result = original + value;
					// Same compare-and-exchange retry as Overflown, applied to the ItemPurged
					// handler.
					current = Interlocked.CompareExchange(ref _itemPurged, result, original);
				} while (current != original);
			}
			remove
			{
				Action<T> original;
				Action<T> current = _itemPurged;
				do
				{
					original = current;
					Action<T> result = original - value;
					current = Interlocked.CompareExchange(ref _itemPurged, result, original);
				} while (current != original);
			}
		}

		#endregion
	}
}
