/*
 * Builds INextTimeCalculator instances directly from configuration schedule subsets and returns
 * the next-time calculators themselves, without wrapping them in delay calculators as
 * ScheduleProviderBase does. Each method checks its argument for null, copies the relevant fields
 * into a Common.Scheduling schedule and returns the matching calculator.
 */
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.NextTimeCalculators;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling
{
	public static class LocalTimedNextTimeCalculatorFactory
	{
		public static INextTimeCalculator CreateNextTimeCalculator(IPeriodicalScheduleSubset periodicalScheduleSubset)
		{
            AdvancedGuard.CheckValuesNotNull(
                periodicalScheduleSubset);

            return new PeriodicalScheduleNextTimeCalculator(
                new Common.Scheduling.PeriodicalSchedule(
                    periodicalScheduleSubset.PeriodType,
                    periodicalScheduleSubset.TimesPerPeriod));
		}

        public static INextTimeCalculator CreateNextTimeCalculator(IEveryDaySchedule schedule)
        {
            AdvancedGuard.CheckValuesNotNull(
                schedule);

            // An every-day schedule becomes a DayOfWeekSchedule built from the time of day alone,
            // with no days listed.
            return new DaysOfWeekScheduleNextTimeCalculator(new DayOfWeekSchedule(schedule.GetTimeOfDay()));
        }

        public static INextTimeCalculator CreateNextTimeCalculator(IDaysOfWeekSchedule daysOfWeekSchedule)
		{
            AdvancedGuard.CheckValuesNotNull(
                daysOfWeekSchedule);

            // ToArray takes a snapshot of the configured days when the calculator is created.
            return new DaysOfWeekScheduleNextTimeCalculator(
                new DayOfWeekSchedule(
                    daysOfWeekSchedule.GetTimeOfDay(),
                    daysOfWeekSchedule.SpecifiedDaysOfWeek.ToArray()));
		}

        public static INextTimeCalculator CreateRunOnceCalculator(IOnceRunSchedule runDate)
        {
            AdvancedGuard.CheckValuesNotNull(
                runDate);

            // The run-once calculator receives the value of GetLocalRunTime, not the schedule
            // object.
            return new RunOnceNextTimeCalculator(
                        runDate.GetLocalRunTime());
        }
	}
}
