/*
 * Tracks a time budget that starts running when the timer is constructed and reports whether it
 * has run out and how much of it is left. A budget of TimeSpan.MaxValue means no limit: IsElapsed
 * stays false and the remaining time is clamped to Int32.MaxValue milliseconds. A remaining-time
 * request computes budget minus elapsed time. Once nothing is left, it either throws or returns
 * zero, and then it clamps the result so it can be passed as a wait timeout.
 */
using System;
using System.Diagnostics;

namespace Enterprise.Common
{
    public sealed class CountdownTimer
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();
        private readonly TimeSpan _totalTime;

        public CountdownTimer(TimeSpan totalTime)
        {
            _totalTime = totalTime;
            // Starting the stopwatch here means elapsed time counts from construction, not from
            // the first query.
            _stopwatch.Start();
        }

        public bool IsElapsed
        {
            get
            {
                if (_totalTime == TimeSpan.MaxValue)
                {
                    return false;
                }
                TimeSpan elapsed = _stopwatch.Elapsed;
                // The comparison is strictly greater, so at exactly the budget the timer is not
                // yet elapsed.
                return elapsed > _totalTime;
            }
        }

        public TimeSpan GetPositiveRemainingTime()
        {
            return GetValidForWaitMethodRemainingTime(() =>
            {
                throw new TimeoutException("Request execution has timed out.");
            });
        }

        public TimeSpan GetNonNegativeRemainingTime()
        {
            return GetValidForWaitMethodRemainingTime(() => TimeSpan.Zero);
        }

        private TimeSpan GetValidForWaitMethodRemainingTime(Func<TimeSpan> getRemainingTimeIfZeroOrLessRemains)
        {
            return GetValidForWaitMethodTimespan(GetRemainingTime(getRemainingTimeIfZeroOrLessRemains));
        }

        private TimeSpan GetRemainingTime(Func<TimeSpan> getRemainingTimeIfZeroOrLessRemains)
        {
            if (_totalTime == TimeSpan.MaxValue)
            {
                return TimeSpan.MaxValue;
            }

            var remainingTime = _totalTime - _stopwatch.Elapsed;
            // Example: a budget of 5 s with 2 s elapsed gives 3 s. At 5 s or later the fallback
            // decides the result, either throwing a TimeoutException or returning zero.
            return remainingTime > TimeSpan.Zero ? remainingTime : getRemainingTimeIfZeroOrLessRemains();
        }

        /// <summary>
        /// Clamps to Int32.MaxValue milliseconds, about 24.8 days, so TimeSpan.MaxValue becomes
        /// 2147483647 ms.
        /// </summary>
        private static TimeSpan GetValidForWaitMethodTimespan(TimeSpan mayBeExceedingMaxValueResult)
        {
            // According to:
            //      http://msdn.microsoft.com/en-us/library/system.threading.manualresetevent.waitone.aspx
            //      http://msdn.microsoft.com/en-us/library/system.threading.semaphore.waitone.aspx
            //      http://msdn.microsoft.com/en-us/library/system.threading.mutex.waitone.aspx
            // The parameter millisecondsTimeout must be exactly -1 or between 0 and Int32MaxValue.
            // No validation performed.
            return TimeSpan.FromMilliseconds(Math.Min(Int32.MaxValue, mayBeExceedingMaxValueResult.TotalMilliseconds));
        }
    }
}
