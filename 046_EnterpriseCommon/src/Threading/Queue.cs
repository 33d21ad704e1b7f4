/*
 * Adapts the framework Queue<T> to IQueue<T>. The only added behaviour is that clearing through
 * the interface raises ItemPurged for each removed item, in queue order, after the queue is
 * already empty.
 */
using System;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    public sealed class Queue<T> : System.Collections.Generic.Queue<T>, IQueue<T>
    {
        public event Action<T> ItemPurged;

        void IQueue<T>.Enqueue(T item)
        {
            Enqueue(item);
        }

        T IQueue<T>.Dequeue()
        {
            return Dequeue();
        }

        void IQueue<T>.Clear()
        {
            T[] purged = ToArray();
            Clear();
            foreach (T item in purged)
            {
                ItemPurged?.Invoke(item);
            }
        }
    }
}
