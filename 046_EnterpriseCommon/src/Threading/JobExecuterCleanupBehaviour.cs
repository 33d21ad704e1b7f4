namespace Enterprise.Common.Threading
{
    public enum JobExecuterCleanupBehaviour
    {
        /// <summary>
        /// Queued jobs are dropped on dispose.
        /// </summary>
        ForgetTasksOnDispose,
        ExecuteAllOnDispose
    }
}
