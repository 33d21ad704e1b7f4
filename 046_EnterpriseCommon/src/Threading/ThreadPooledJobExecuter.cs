/*
 * Runs each added job's action on a thread-pool thread with no ordering between jobs; Dispose does
 * nothing and NotifyJobCancelled is never called.
 */
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public sealed class ThreadPooledJobExecuter : IJobExecuter
    {
        #region IJobExecuter Members

        public void Add(Job job)
        {
            AdvancedGuard.CheckValuesNotNull(new { job });
            System.Threading.ThreadPool.QueueUserWorkItem(obj => job.Action());
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
