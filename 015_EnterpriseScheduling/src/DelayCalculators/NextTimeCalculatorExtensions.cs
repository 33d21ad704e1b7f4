/*
 * Converts the next run time of any INextTimeCalculator into a delay from now, returning
 * TimeSpanExtensions.InfinityDelay instead of subtracting when the calculator reports
 * DateTimeExtensions.Never.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.NextTimeCalculators;

namespace Enterprise.Scheduling.DelayCalculators
{
    internal static class NextTimeCalculatorExtensions
    {
        public static TimeSpan CalculateDelay(this INextTimeCalculator nextTimeCalculator, DateTime now)
        {
            var next = nextTimeCalculator.GetNextTime(now);
            
            if (next == DateTimeExtensions.Never)
                return TimeSpanExtensions.InfinityDelay;

            return (next - now);
        }
    }
}
