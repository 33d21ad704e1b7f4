namespace Enterprise.Common.Threading
{
    using System;

    /// <summary>
    /// Extension methods that add new functionality to <see cref="IDelayedJobExecuter" /> instance.
    /// </summary>
    public static class DelayedJobExecuterExtensions
    {
        /// <summary>
        /// Starts a periodic job that has not parameters. Job must be cancelled manually.
        /// </summary>
        /// <param name="executer">The executer which will do job.</param>
        /// <param name="period">The period between job calls.</param>
        /// <param name="callback">The callback which will be called periodically.</param>
        /// <returns>Cancelable job descriptor.</returns>
        public static ICancelableDelayedJob StartPeriodicJob(this IDelayedJobExecuter executer, TimeSpan period, Action callback)
        {
            Guard.CheckNotNull(executer, "executer");
            Guard.CheckNotNull(callback, "callback");

            return new CancellablePeriodicJob(callback, period, executer);
        }

        /// <summary>
        /// The private job class which does periodic call the callback.
        /// </summary>
        private sealed class CancellablePeriodicJob : ICancelableDelayedJob
        {
            /// <summary>
            /// Each run schedules the next one only after the callback returns, so the actual
            /// interval is the period plus the callback's run time. If the callback throws, no
            /// further run is scheduled.
            /// </summary>
            private readonly Action _jobToDo;
            private readonly Action _periodicJob;
            
            private ICancelableDelayedJob _wrappedCancelableJob;
            private bool _cancelled;

            public CancellablePeriodicJob(Action jobToDo, TimeSpan period, IDelayedJobExecuter executer)
            {
                this._jobToDo = jobToDo;
                // The field always holds the most recently scheduled job, so Cancel targets the
                // pending run.
                var scheduleNext = (Action)(() => this._wrappedCancelableJob = executer.AddDelayedJob(period, this._periodicJob));
                
                this._periodicJob = () =>
                {
                    // This flag stops a run that was already dispatched when Cancel was called.
                    // The field is not volatile and takes no lock.
                    if (this._cancelled)
                    {
                        return;
                    }

                    this._jobToDo();
                    scheduleNext();
                };

                // The first run happens after one period, not immediately.
                scheduleNext();
            }

            public void Cancel()
            {
                this._cancelled = true;
                this._wrappedCancelableJob.Cancel();
            }
        }
    }
}
