/*
 * Turns a DayOfWeekSchedule into the time left until its next run. Each Calculate call builds a
 * fresh DaysOfWeekScheduleNextTimeCalculator over the stored schedule and gets the delay through
 * the CalculateDelay extension, which maps a next time of Never to an infinite delay.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling.NextTimeCalculators;
using Enterprise.Common.Scheduling;

namespace Enterprise.Scheduling.DelayCalculators
{
    /// <summary>
    /// Calculates delay based on TimeOfDay part which will be used every day of week in schedule
    /// </summary>
    public class DayOfWeekDelayCalculator : IDelayCalculator
    {
        private readonly DayOfWeekSchedule _schedule;

        public DayOfWeekDelayCalculator(DayOfWeekSchedule schedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                schedule);

            _schedule = schedule;
        }

        #region Implementation of IDelayCalculator

        public TimeSpan Calculate(DateTime time)
        {
            var nextTimeCalculator = new DaysOfWeekScheduleNextTimeCalculator(_schedule);

            return nextTimeCalculator.CalculateDelay(time);
        }

        #endregion

        bool IEquatable<IDelayCalculator>.Equals(IDelayCalculator other)
        {
            // Another calculator is equal only if it has exactly this runtime type and its
            // schedule compares equal under the == operator of DayOfWeekSchedule.
            if (other == null || other.GetType() != GetType())
                return false;

            var casted = (DayOfWeekDelayCalculator) other;
            return (casted._schedule == _schedule);
        }
    }
}
