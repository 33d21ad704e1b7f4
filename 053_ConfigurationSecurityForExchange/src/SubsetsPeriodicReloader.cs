namespace Configuration.SecurityForExchange
{
    using System;
    using Enterprise.Common;
    using Enterprise.Common.Threading;
    using Enterprise.Configuration.UpdateNotifications;

    /// <summary>
    /// Reloads subsets periodically.
    /// </summary>
    /// <remarks>
    /// Thread safe. Disposable object.
    /// </remarks>
    [Concurrent]
    public class SubsetsPeriodicReloader : IDisposable
    {
        // Event raiser that is used to raise SubsetUpdated event.
        private readonly ISubsetUpdatedEventRaiser _eventRaiser;

        // Execute queued job in the background thread.
        private readonly IDelayedJobExecuter _delayedJobExecuter;

        // Is the object disposed?
        private volatile bool _isDisposed;

        // Syncronization root.
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Creates the object
        /// </summary>
        /// <param name="eventRaiser">Object, that should raise a subset updated event.</param>
        /// <param name="delayedJobExecuter">Object, that executes jobs delayed.</param>
        public SubsetsPeriodicReloader(ISubsetUpdatedEventRaiser eventRaiser, IDelayedJobExecuter delayedJobExecuter)
        {
            // Both collaborators are required, because later calls use them without checking for
            // null.
            AdvancedGuard.CheckValuesNotNull(new { eventRaiser, delayedJobExecuter });

            _eventRaiser = eventRaiser;
            _delayedJobExecuter = delayedJobExecuter;
        }

        /// <summary>
        /// Enables periodic reloading of the specified subset.
        /// </summary>
        /// <param name="subsetType">Type of the subset.</param>
        /// <param name="subsetReloadingPeriod">Subset reloading period.</param>
        /// <remarks>
        /// Each call starts its own reloading cycle for the subsetType with the given period.
        /// Note that reloading may take place with a time lag compared to its expected schedule.
        /// </remarks>
        public void SetPeriodicSubsetReloading(
            Type subsetType,
            TimeSpan subsetReloadingPeriod)
        {
            // The period is not validated. Its meaning for zero or negative values is left to the
            // delayed job executer.
            AdvancedGuard.CheckValuesNotNull(new { subsetType });

            // Every call starts an independent chain. Calling twice for the same type raises its
            // update event twice per period.
            ScheduleNextSubsetReloading(subsetType, subsetReloadingPeriod);
        }

        /// <summary>
        /// Releases all the reloading subsets, also releases all the resources used by this object.
        /// </summary>
        public void Dispose()
        {
            // Taking the lock orders this write against the check in ScheduleNextSubsetReloading.
            // Once Dispose returns, no new delayed job is added. A job already queued may still
            // run and raise its event one more time.
            lock (_syncRoot)
            {
                _isDisposed = true;
            }
        }

        private void ScheduleNextSubsetReloading(Type subsetType, TimeSpan subsetReloadingPeriod)
        {
            lock (_syncRoot)
            {
                // This check ends each reloading chain after disposal, because no further job is
                // queued.
                if (_isDisposed)
                    return;

                // The job captures the type and period. Each run re-queues itself, which keeps the
                // cycle going without a timer per subset.
                _delayedJobExecuter.AddDelayedJob(
                    subsetReloadingPeriod,
                    () => ReloadSubsetAndScheduleNextReloading(subsetType, subsetReloadingPeriod));
            }
        }

        /// <summary>
        /// The event is raised outside the lock, so a slow handler does not block Dispose or other
        /// schedules. The next run is queued only after raising, so the actual interval is the
        /// period plus the handler time. That explains the lag noted in the remarks.
        /// </summary>
        private void ReloadSubsetAndScheduleNextReloading(Type subsetType, TimeSpan subsetReloadingPeriod)
        {
            _eventRaiser.RaiseSubsetUpdatedEvent(subsetType);
            ScheduleNextSubsetReloading(subsetType, subsetReloadingPeriod);
        }
    }
}
