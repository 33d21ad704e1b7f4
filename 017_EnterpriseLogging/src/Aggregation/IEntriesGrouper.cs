/*
 * Disposable sink that takes items one at a time, contravariant in item type.
 */
using System;

namespace Enterprise.Logging.Aggregation
{
    public interface IEntriesGrouper<in T> : IDisposable
    {
        void Add(T item);
    }
}
