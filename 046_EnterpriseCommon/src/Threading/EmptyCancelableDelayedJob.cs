namespace Enterprise.Common.Threading
{
    /// <summary>
    /// Singleton empty <see cref="ICancelableDelayedJob"/> implementation.
    /// </summary>
    public sealed class EmptyCancelableDelayedJob : ICancelableDelayedJob
    {
        /// <summary>
        /// The singleton instance of class;
        /// </summary>
        public static readonly EmptyCancelableDelayedJob Instance = new EmptyCancelableDelayedJob();

        private EmptyCancelableDelayedJob()
        {
        }

        public void Cancel()
        {
        }
    }
}
