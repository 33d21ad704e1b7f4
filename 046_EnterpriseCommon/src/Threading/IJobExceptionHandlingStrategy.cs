/*
 * Receives notice of a job exception and decides whether to rethrow it.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface IJobExceptionHandlingStrategy
    {
        void NotifyOnException(Exception exception);
        bool ShouldRethrow(Exception exception);
    }
}
