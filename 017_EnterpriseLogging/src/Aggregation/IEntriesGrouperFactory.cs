/*
 * Contract for creating an entries grouper around a callback that takes one entry.
 */
using System;

namespace Enterprise.Logging.Aggregation {
    public interface IEntriesGrouperFactory<TEntry> {
        IEntriesGrouper<TEntry> CreateEntriesGrouper(Action<TEntry> entryProcessor);
    }
}
