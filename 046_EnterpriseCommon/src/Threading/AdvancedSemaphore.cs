namespace Enterprise.Common.Threading
{
    using System;
    using System.Threading;

    /// <summary>
    /// The <see cref="AdvancedSemaphore" /> class is a <see cref="IAdvancedSemaphore"/> implementation. 
    /// It uses a counter that can represent any resources count; and it does not limit acquired resources size with single instance.
    /// </summary>
    [Concurrent]
    public class AdvancedSemaphore : IAdvancedSemaphore
    {
        private readonly object _lock = new object();

        private long _semaphoreCounter;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSemaphore"/> class.
        /// </summary>
        /// <param name="initialAndMaximumSemaphoreCounterValue">Initial semaphore counter value and <see cref="MaxSize" /> property value.</param>
        public AdvancedSemaphore(long initialAndMaximumSemaphoreCounterValue)
        {
            // A zero or negative capacity is rejected. The initial count doubles as MaxSize, so a
            // single request can never exceed the full capacity.
            Guard.CheckTrue(initialAndMaximumSemaphoreCounterValue > 0, "initialAndMaximumSemaphoreCounterValue");

            _semaphoreCounter = initialAndMaximumSemaphoreCounterValue;
            this.MaxSize = initialAndMaximumSemaphoreCounterValue;
        }

        /// <summary>
        /// Gets the maximum value a single acquired source size can have.
        /// Corresponds to initial semaphore source counter value.
        /// </summary>
        public long MaxSize { get; private set; }

        /// <summary>
        /// Acquires specified resources size, reducing semaphore counter stored value.
        /// </summary>
        /// <param name="size">The semaphore resource size to acquire. Cannot exceed <see cref="MaxSize" /> parameter value.</param>
        /// <param name="timeout">The timeout for the current operation.</param>
        /// <returns>
        ///   <see cref="IDisposable"/> interface specified disposable object instance,
        ///   which can be disposed by any thread in subsequent program execution time,
        ///   cannot acquire semaphore and throws <see cref="TimeoutException"/>.
        /// </returns>
        public IDisposable Acquire(long size, TimeSpan timeout)
        {
            // A size of 0 always succeeds immediately and returns a handle whose release is a
            // no-op.
            Guard.CheckTrue(size >= 0, "size");
            Guard.CheckTrue(
                size <= this.MaxSize,
                () => new ArgumentOutOfRangeException("size", "size argument value must not exceed MaxSize property value."));

            // The timer spans the whole acquire, so repeated wakeups from PulseAll do not reset
            // the total wait time.
            var timer = new CountdownTimer(timeout);
            lock (_lock)
            {
                // A loop rather than a single wait, because PulseAll wakes every waiter and
                // another thread may take the freed count first.
                while (_semaphoreCounter < size)
                {
                    TimeSpan waitTimeout;
                    // A false return from Wait means that wait timed out. A zero remaining time
                    // makes Wait return at once.
                    if (timer.IsElapsed || (!Monitor.Wait(_lock, waitTimeout = timer.GetNonNegativeRemainingTime())))
                    {
                        throw CreateTimeoutException();
                    }
                }

                _semaphoreCounter -= size;
                // Release adds back exactly the acquired size and wakes all waiters, because
                // requests of differing sizes may each now fit. Nothing in this code prevents a
                // second release if the disposer runs more than once.
                Action releaseSemaphore = () =>
                    {
                        lock (_lock)
                        {
                            _semaphoreCounter += size;
                            Monitor.PulseAll(_lock);
                        }
                    };

                return new ActionOnDisposeCaller(releaseSemaphore);
            }
        }

        private static Exception CreateTimeoutException()
        {
            return new TimeoutException("Timeouted while executing request.");
        }
    }
}
