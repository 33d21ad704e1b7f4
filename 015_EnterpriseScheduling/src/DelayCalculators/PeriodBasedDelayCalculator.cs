/*
 * Computes the delay until the next run of a PeriodicalSchedule. Each Calculate call builds a
 * PeriodicalScheduleNextTimeCalculator and passes it through the CalculateDelay extension, so a
 * next time of Never becomes an infinite delay.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.NextTimeCalculators;

namespace Enterprise.Scheduling.DelayCalculators
{
    /// <summary>
    /// Calculates delay based on period part
    /// </summary>
    public class PeriodBasedDelayCalculator : IDelayCalculator
    {
        private readonly PeriodicalSchedule _schedule;

        public PeriodBasedDelayCalculator(PeriodicalSchedule schedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                schedule);

            _schedule = schedule;
        }

        #region Implementation of IDelayCalculator

        public TimeSpan Calculate(DateTime time)
        {
            var nextTimeCalculator = new PeriodicalScheduleNextTimeCalculator(_schedule);

            return nextTimeCalculator.CalculateDelay(time);
        }

        #endregion

        bool IEquatable<IDelayCalculator>.Equals(IDelayCalculator other)
        {
            // This method is implemented explicitly, so callers reach it only through IEquatable
            // of IDelayCalculator; null or a different runtime type is never equal.
            if (other == null || other.GetType() != GetType())
                return false;

            var casted = (PeriodBasedDelayCalculator) other;
            return (casted._schedule == _schedule);
        }
    }
}
