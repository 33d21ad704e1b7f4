using System;
using System.Threading;
using Enterprise.Common.VersionAdapters;
using Enterprise.Common.Patterns;

namespace Enterprise.Common.Threading
{
    /// <summary>
    /// This type can be used to ensure sequential inclusion of non-synchronized methods.
    /// </summary>
    public sealed class ConcurrenceGuard
    {
        private readonly Object _lock = new Object();

        /// <summary>
        /// Does not wait: a concurrent caller gets an exception. The owning thread can re-enter,
        /// and must dispose the result on that thread.
        /// </summary>
        public IDisposable Guard()
        {
            if (Monitor.TryEnter(_lock))
            {
                return new ActionOnDisposeCaller(() => Monitor.Exit(_lock));
            }
            throw new InvalidOperationException("Concurrent use is not allowed");
        }
    }
}
