/*
 * A concurrent queue with Dequeue and TryDequeue, Terminate and Stop controls, a count and an
 * item-purged event.
 */
using System;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public interface IBlockingQueue<T>
    {
        void Enqueue(T item);

        T Dequeue();

        bool TryDequeue(out T item);

        void Terminate();

        void Stop();

        int Count { get; }

        event Action<T> ItemPurged;
    }
}
