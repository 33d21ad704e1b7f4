/*
 * Disposable aggregator contract: take an item, with an action for a failed attempt.
 */
using System;

namespace Enterprise.Logging.Aggregation {
    public interface IAggregator<T> : IDisposable {
        void TryAdd(T item, Action<T> addAtemptFailedAction);
    }
}
