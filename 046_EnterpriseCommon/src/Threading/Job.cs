using System;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    /// <summary>
    /// Task to execute by <see cref="IJobExecuter"/>.
    /// </summary>
    public sealed class Job
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Job"/> class.
        /// </summary>
        /// <param name="action">Action to execute.</param>
        /// <param name="nofifyJobCancelled">Action to execute, if job is cancelled.</param>
        public Job(Action action, Action nofifyJobCancelled)
        {
            // Both delegates are required; pass a no-op when cancellation needs no handling.
            AdvancedGuard.CheckValuesNotNull(
                new { action, nofifyJobCancelled });

            Action = action;
            NotifyJobCancelled = nofifyJobCancelled;
        }

        public Action Action
        {
            get; 
            private set;
        }

        /// <summary>
        /// Invoked instead of Action when the job is purged before it runs, as the queued executer
        /// does.
        /// </summary>
        public Action NotifyJobCancelled
        {
            get; 
            private set;
        }
    }
}
