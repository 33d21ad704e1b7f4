/*
 * Decides what happens to job exceptions in background processing. Notifications are only checked
 * for null and otherwise ignored, and ShouldRethrow returns true only for exceptions treated as
 * programming errors or as critical.
 */
namespace Enterprise.Common.Threading
{
    using System;

    using Enterprise.Common;

    /// <summary>
    /// Job exception handling strategy suitable for background task processing.
    /// </summary>
    public sealed class BackgroundTaskJobExceptionHandlingStrategy : IJobExceptionHandlingStrategy
    {
        /// <inheritdoc />
        public void NotifyOnException(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);
        }

        /// <inheritdoc />
        public bool ShouldRethrow(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);
            // For example, an ArgumentNullException derives from ArgumentException and yields
            // true, while a non-critical InvalidOperationException yields false.
            return IsProgramDesignError(exception) || exception.IsCriticalException();
        }

        private static bool IsProgramDesignError(Exception exception)
        {
            return exception is ArgumentException || exception is NullReferenceException;
        }
    }
}
