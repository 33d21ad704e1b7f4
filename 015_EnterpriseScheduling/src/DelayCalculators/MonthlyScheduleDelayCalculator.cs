/*
 * Computes the delay until the next monthly run. The constructor builds one
 * DayOfMonthNextTimeCalculator from the schedule's day-of-month index and time of day, and
 * Calculate reuses it on every call.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.NextTimeCalculators;

namespace Enterprise.Scheduling.DelayCalculators
{
    /// <summary>
    /// Calculates delay based on a day of month and a time of day
    /// </summary>
    public sealed class MonthlyScheduleDelayCalculator : IDelayCalculator
    {
        private readonly MonthlySchedule _schedule;
        private readonly INextTimeCalculator _wrappedCalculator;

        public MonthlyScheduleDelayCalculator(MonthlySchedule schedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                schedule);

            _schedule = schedule;
            _wrappedCalculator = new DayOfMonthNextTimeCalculator(schedule.DayOfMonthIndex, schedule.TimeOfDay);
        }

        public TimeSpan Calculate(DateTime time)
        {
            // The difference is taken directly, without the CalculateDelay extension that the
            // other calculators in this namespace use.
            return (_wrappedCalculator.GetNextTime(time) - time);
        }

        public bool Equals(IDelayCalculator other)
        {
            var casted = (other as MonthlyScheduleDelayCalculator);

            // The class is sealed, so the as cast succeeds only for this exact type; the two
            // schedules are then compared with Equals.
            return casted != null && casted._schedule.Equals(_schedule);
        }
    }
}
