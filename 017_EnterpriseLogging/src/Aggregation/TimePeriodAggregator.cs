/*
 * Collects items into a shared aggregate and hands the whole collection to one callback, either
 * when the delayed job created in the constructor fires after the time period or when Dispose
 * runs. Both paths go through PostponedWorker, which passes the call through _onceDoer. TryAdd
 * rejects a missing failure callback and checks the disposed flag before adding.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Logging.Aggregation
{
    public class TimePeriodAggregator<T> : IAggregator<T>
    {
        private readonly ConcurrentAggregate<T> _aggregatedEntries = new ConcurrentAggregate<T>();
        private readonly ICancelableDelayedJob _delayedJob;
        private readonly OnceDoer _onceDoer = new OnceDoer();
        private readonly Action<IEnumerable<T>> _aggregatedAction;
        private bool _disposed;

        public TimePeriodAggregator(IDelayedJobExecuter delayedJobExecuter, Action<IEnumerable<T>> aggregatedAction, TimeSpan timePeriod)
        {
            _aggregatedAction = Guard.GetNotNull(aggregatedAction, "aggregatedAction");
            // The returned job is kept so Dispose can cancel it. PostponedWorker is the job's
            // callback.
            _delayedJob = delayedJobExecuter.AddDelayedJob(timePeriod, PostponedWorker);
        }

        public void TryAdd(T item, Action<T> addAtemptFailedAction)
        {
            Guard.CheckNotNull(addAtemptFailedAction, "addAtemptFailedAction");
            Guard.CheckDisposed(_disposed, this);
            _aggregatedEntries.TryAdd(item, addAtemptFailedAction);
        }

        /// <summary>
        /// The job is cancelled first, then the collected items are flushed. _disposed is set only
        /// after the flush, so TryAdd is accepted until then.
        /// </summary>
        public void Dispose()
        {
            _delayedJob.Cancel();
            PostponedWorker();
            _disposed = true;
        }

        private void PostponedWorker()
        {
            // Both the timer and Dispose reach this line. The aggregate's collected items are read
            // at the moment of the call.
            _onceDoer.DoOnce(() => _aggregatedAction(_aggregatedEntries.GetCollectedItems()));
        }
    }
}
