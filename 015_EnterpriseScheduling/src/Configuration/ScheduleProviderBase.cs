/*
 * Holds the task schedules that a derived provider loads, and turns configuration schedule subsets
 * into delay calculators. Derived classes fill the list through AddTaskSchedules, can empty it
 * with ClearTaskSchedules before a reload, and then call RaiseUpdated so that subscribers to
 * Updated read TaskSchedules again. Each CreateDelayCalculator overload copies the fields of one
 * kind of configuration schedule into a Common.Scheduling schedule and wraps it in the matching
 * calculator. Periodical schedules go to PeriodBasedDelayCalculator; every-day, days-of-week and
 * weekly schedules go to DayOfWeekDelayCalculator; monthly schedules go to
 * MonthlyScheduleDelayCalculator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Scheduling.DelayCalculators;

namespace Enterprise.Scheduling.Configuration
{
    /// <summary>
    /// Provides link between scheduling system and it configuration
    /// </summary>
    public class ScheduleProviderBase : IScheduleProvider
    {
        /// <summary>
        /// Only the protected helpers below change this list; readers see it through the read-only
        /// wrapper.
        /// </summary>
        private readonly List<TaskSchedule> _taskSchedules = new List<TaskSchedule>();

        /// <summary>
        /// Gets the task schedules. Subsequent calls may produce
        /// differnt results if configuration was changed.
        /// </summary>
        /// <value>The task schedules.</value>
        public ICollection<TaskSchedule> TaskSchedules
        {
            get
            {
                // AsReadOnly wraps the live list rather than copying it, so a collection obtained
                // earlier reflects later Add and Clear calls.
                return _taskSchedules.AsReadOnly();
            }
        }

        /// <summary>
        /// Occurs when schedule was updated.
        /// </summary>
        public event Action Updated = Actions.DoNothing;

        protected void AddTaskSchedules(params TaskSchedule[] taskSchedules)
        {
            AdvancedGuard.CheckValuesNotNull(
                taskSchedules);

            // Appends in the given order without checking for duplicates; the guard checks the
            // array argument itself.
            _taskSchedules.AddRange(taskSchedules);
        }

        protected void ClearTaskSchedules()
        {
            _taskSchedules.Clear();
        }

        protected void RaiseUpdated()
        {
            // Updated starts with Actions.DoNothing attached, so the call needs no null check when
            // nobody has subscribed.
            Updated();
        }

        protected static IDelayCalculator CreateDelayCalculator(IPeriodicalScheduleSubset periodicalScheduleSubset)
        {
            AdvancedGuard.CheckValuesNotNull(
                periodicalScheduleSubset);

            return new PeriodBasedDelayCalculator(
                    new Common.Scheduling.PeriodicalSchedule(
                        periodicalScheduleSubset.PeriodType,
                        periodicalScheduleSubset.TimesPerPeriod));
        }

        protected static IDelayCalculator CreateDelayCalculator(IEveryDaySchedule everyDaySchedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                everyDaySchedule);

            return new DayOfWeekDelayCalculator(
                new Common.Scheduling.DayOfWeekSchedule(everyDaySchedule.GetTimeOfDay()));
        }

        protected static IDelayCalculator CreateDelayCalculator(IDaysOfWeekSchedule daysOfWeekSchedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                daysOfWeekSchedule);

            // ToArray takes a snapshot of the configured days, so later edits to that collection
            // do not reach the created calculator.
            return new DayOfWeekDelayCalculator(
                new Common.Scheduling.DayOfWeekSchedule(
                    daysOfWeekSchedule.GetTimeOfDay(),
                    daysOfWeekSchedule.SpecifiedDaysOfWeek.ToArray()));
        }

        protected static IDelayCalculator CreateDelayCalculator(IWeeklySchedule weeklySchedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                weeklySchedule);

            return new DayOfWeekDelayCalculator(
                new Common.Scheduling.DayOfWeekSchedule(
                    weeklySchedule.GetTimeOfDay(),
                    weeklySchedule.DayOfWeek));
        }

        protected static IDelayCalculator CreateDelayCalculator(IMonthlySchedule monthlySchedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                monthlySchedule);

            return new MonthlyScheduleDelayCalculator(
                new Common.Scheduling.MonthlySchedule(
                    monthlySchedule.GetTimeOfDay(),
                    monthlySchedule.DayOfMonth));
        }
    }
}
