/*
 * Exception strategy that records nothing and asks for every exception to be rethrown; both
 * methods only check that the exception is not null.
 */
using System;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    public sealed class RethrowAllJobExceptionHandlingStrategy : IJobExceptionHandlingStrategy
    {
        #region Implementation of IJobExceptionHandlingStrategy

        public void NotifyOnException(Exception exception)
        {
            Guard.CheckNotNull(exception, "exception");
        }

        public Boolean ShouldRethrow(Exception exception)
        {
            Guard.CheckNotNull(exception, "exception");
            return true;
        }
        #endregion
    }
}
