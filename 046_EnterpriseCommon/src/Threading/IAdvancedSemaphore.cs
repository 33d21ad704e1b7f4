/*
 * Acquires a given size with a timeout and exposes MaxSize.
 */
using System;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public interface IAdvancedSemaphore
    {
        long MaxSize { get; }

        IDisposable Acquire(long size, TimeSpan timeout);
    }
}
