using System;

namespace Enterprise.Common.Threading
{
    /// <summary>
    /// A plain queue with enqueue, dequeue, clear, a count and an item-purged event.
    /// </summary>
    public interface IQueue<T>
    {
        void Enqueue(T item);
        T Dequeue();
        void Clear();

        int Count { get; }

        event Action<T> ItemPurged;
    }
}
