using System;

using Enterprise.Common.Threading;


namespace Enterprise.Common
{
    /// <summary>
    /// Job executer that is based on synchronization context.
    /// </summary>
    [Concurrent]
    public sealed class JobExecuterWithSynchronizationContext : IJobExecuter, IDisposable
    {
        /// <summary>
        /// Each job is posted to this context, so the job runs on whatever thread the context
        /// chooses and not on the caller's thread.
        /// </summary>
        readonly ISynchronizationContext _synchronizationContext;



        /// <summary>
        /// Initializes a new instance of the <see cref="JobExecuterWithSynchronizationContext"/> class.
        /// </summary>
        /// <param name="synchronizationContext">Synchronization context through which the job will be executed.</param>
        public JobExecuterWithSynchronizationContext(ISynchronizationContext synchronizationContext)
        {
            // A null context is rejected here, so it cannot fail later on the first Add.
            AdvancedGuard.CheckValuesNotNull(synchronizationContext);

            _synchronizationContext = synchronizationContext;
        }
        #region IJobExecuter implementation.

        // <summary>
        // Add job.
        // </summary>
        public void Add(Job job)
        {
            AdvancedGuard.CheckValuesNotNull(job);

            // Post queues the action and returns without waiting, so the job may not have run yet
            // when Add returns. Any exception it throws surfaces in the context, not here.
            _synchronizationContext.Post(job.Action);
        }
        #endregion // IJobExecuter implementation.




        #region IDisposable implementation.

        /// <summary>
        /// Performs end-of-lifecycle processing.
        /// </summary>
        public void Dispose()
        {
            // Nothing to do.
        }
        #endregion // IDisposable implementation.

    } // JobExecuterWithSynchronizationContext

}
