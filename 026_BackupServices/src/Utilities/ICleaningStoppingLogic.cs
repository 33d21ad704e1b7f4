namespace BackupServices.Utilities
{
    /// <summary>
    /// Decides during cleanup whether cleanup should stop, given the history recorded so far.
    /// </summary>
    public interface ICleaningStoppingLogic
    {
        bool ShouldCleaningStop(BackupCleaningHistory cleaningHistory);
    }

    /// <summary>
    /// Limits the number of objects that can be deleted in a second.
    /// </summary>
    public class LimitCleaningSpeedToNObjectsPerSecond : ICleaningStoppingLogic
    {
        /// <summary>
        /// Gets or sets the maximum objects deletions per second.
        /// </summary>
        /// <value>The maximum objects deletions per second.</value>
        public uint MaxObjectsDeletionsPerSecond { get; set; }

        /// <summary>
        /// Shoulds the cleaning stop.
        /// </summary>
        /// <param name="cleaningHistory">The cleaning history.</param>
        /// <returns></returns>
        public bool ShouldCleaningStop(BackupCleaningHistory cleaningHistory)
        {
            // Base case: Avoid dividing by 0 or by indefinite max deletions
            if (this.MaxObjectsDeletionsPerSecond == 0 || cleaningHistory.DeleteCount == 0)
            {
                // Zero is taken to mean no speed limit. With no deletions yet there is nothing to
                // throttle.
                return false;
            }

            // Calculate the required minimum delay
            // Take into account that the max deletion / per second unit is in seconds
            var requiredDuration = (cleaningHistory.DeleteCount / (double)this.MaxObjectsDeletionsPerSecond) * 1000;

            // Calculate the actual delay so far
            var actualDuration = cleaningHistory.Duration.TotalMilliseconds;

            // If we did not reach the required duration to fulfill the delay, we need to wait for the rest of it
            if (actualDuration < requiredDuration)
            {
                // Wait just the difference of the two durations
                var threadForSleepingDurationInMilliseconds = (int)(requiredDuration - actualDuration);
                // Never stops the cleaning. It only blocks the calling thread until the average
                // rate falls to the limit. For example, 50 deletions at 10 per second need 5000
                // ms, so after 3200 ms it sleeps 1800 ms.
                System.Threading.Thread.Sleep(threadForSleepingDurationInMilliseconds);
            }

            // Always false, so this logic only slows cleanup and never ends it.
            return false;
        }
    }
}
