/*
 * Thread-safe producer/consumer queue over an IQueue, using the wrapped queue object as its
 * monitor. Enqueue pulses one waiter, and TryDequeue waits while the queue is empty until an item
 * arrives or the queue is stopped. After Stop, consumers still drain the items that remain and
 * then get false, while any further Enqueue throws. Terminate first clears the inner queue, which
 * can raise ItemPurged for each dropped item through this class's own event, and then stops.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Enterprise.Common.VersionAdapters;
using Enterprise.Common.Patterns;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public sealed class BlockingQueue<T> : IBlockingQueue<T>
    {
        #region Fields

        private bool _stopped;
        private readonly IQueue<T> _queue;

        #endregion

        public BlockingQueue()
            : this(new Queue<T>())
        {
        }

        public BlockingQueue(IQueue<T> queue)
        {
            AdvancedGuard.CheckValuesNotNull(new { queue });

            _queue = queue;
            // The lambda reads the ItemPurged field at each call, so handlers added to this class
            // later still receive purged items.
            _queue.ItemPurged += item => ItemPurged(item);
        }

        #region Implementation of IBlockingQueue<T>

        public Int32 Count
        {
            get { return _queue.Count; }
        }

        public void Enqueue(T item)
        {
            lock (_queue)
            {
                if (_stopped)
                {
                    throw new InvalidOperationException("The queue is stopped.");
                }
                _queue.Enqueue(item);
                Monitor.Pulse(_queue);
            }
        }

        public Boolean TryDequeue(out T item)
        {
            lock (_queue)
            {
                // This is a loop rather than an if, because a woken consumer may find the item
                // already taken by another, or may have been woken by Stop.
                while (_queue.Count == 0)
                {
                    if (_stopped)
                    {
                        item = default(T);
                        return false;
                    }
                    Monitor.Wait(_queue);
                }
                item = _queue.Dequeue();
            }
            return true;
        }

        public T Dequeue()
        {
            T item;
            if (TryDequeue(out item))
            {
                return item;
            }
            // Reached only after Stop, once no items are left to take.
            throw new InvalidOperationException("The queue is empty");
        }
        
        public void Terminate()
        {
            lock (_queue)
            {
                _queue.Clear();
                Stop();
            }
        }

        public void Stop()
        {
            lock (_queue)
            {
                _stopped = true;
                Monitor.PulseAll(_queue);
            }
        }

        public event Action<T> ItemPurged = Actions.DoNothing;

        #endregion
    }
}
