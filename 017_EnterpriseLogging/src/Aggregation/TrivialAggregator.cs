/*
 * Each TryAdd gives _processOnce two choices for the item: running the action passed at
 * construction, or reporting the attempt through the caller's callback; _processOnce decides which
 * runs.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Logging.Aggregation
{
    internal sealed class TrivialAggregator<T> : IAggregator<T>
    {
        private readonly OnceDoer _processOnce = new OnceDoer();
        private readonly Action<T> _processEntry;

        public TrivialAggregator(Action<T> processEntry)
        {
            AdvancedGuard.CheckValuesNotNull(processEntry);
            this._processEntry = processEntry;
        }

        public void TryAdd(T item, Action<T> addAtemptFailedAction)
        {
            // The callback is checked on every call, even when the item ends up processed.
            AdvancedGuard.CheckValuesNotNull(addAtemptFailedAction);

            _processOnce.DoOnce(
                () => _processEntry(item),
                () => addAtemptFailedAction(item));
        }

        /// <summary>
        /// Holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
