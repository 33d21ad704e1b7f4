namespace Enterprise.Common.Threading
{
    public enum JobExecuterCleanupBehaviour
    {
        /// <summary>
        /// Queued jobs are dropped on dispose.
        /// </summary>
        ForgetTasksOnDispose,
        ExecuteAllOnDispose,
        // The names the metadata store (050) combines: neither waits for nor runs the jobs on dispose.
        CancelCurrentJobs = ForgetTasksOnDispose,
        IgnoreQueuedJobs = ForgetTasksOnDispose
    }
}
