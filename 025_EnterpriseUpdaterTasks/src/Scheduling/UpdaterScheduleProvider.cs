/*
 * Builds the task schedules for an updater and its bases-outdated notifier from a
 * frequent-schedule configuration. Assigning UpdaterSchedule clears the existing schedules, adds
 * the updater schedule for the chosen type, adds the notifier's day-of-week schedule and then
 * raises the update event. UpdaterId, BasesOutdatedNotifierId and BasesOutdatedNotifierCheckTime
 * are read at that moment, so they must be set before the schedule is assigned.
 */
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Configuration;
using Enterprise.Scheduling.DelayCalculators;

namespace Enterprise.Updater.Tasks.Scheduling
{
	public abstract class UpdaterScheduleProvider : ScheduleProviderBase
	{
		public string UpdaterId { get; set; }

		public System.TimeSpan BasesOutdatedNotifierCheckTime { get; set; }

		public string BasesOutdatedNotifierId { get; set; }

		protected IFrequentScheduleConfiguration UpdaterSchedule
		{
			set
			{
				// Clearing first makes each assignment replace the previous schedules instead of
				// appending to them.
				ClearTaskSchedules();
				AddUpdaterSchedule(value);
				// The notifier schedule is added even when the updater schedule is Manual, so the
				// outdated check keeps running while updates are off.
				AddTaskSchedules (new TaskSchedule(new DayOfWeekDelayCalculator(new DayOfWeekSchedule(BasesOutdatedNotifierCheckTime)), BasesOutdatedNotifierId));
				// Raised last so that listeners see the complete new set.
				RaiseUpdated();
			}
		}

		private void AddUpdaterSchedule(IFrequentScheduleConfiguration schedule)
		{
			// Manual adds no updater schedule.
			if (schedule.ScheduleType == FrequentScheduleType.Manual)
			{
				return;
			}

			IDelayCalculator schedulerConfiguration;
			switch (schedule.ScheduleType)
			{
				case FrequentScheduleType.EveryDay:
					schedulerConfiguration = CreateDelayCalculator(schedule.EveryDaySchedule);
					break;
				case FrequentScheduleType.Periodical:
					schedulerConfiguration = CreateDelayCalculator(schedule.PeriodicalSchedule);
					break;
				case FrequentScheduleType.SpecifiedDaysOfWeek:
					schedulerConfiguration = CreateDelayCalculator(schedule.DaysOfWeekSchedule);
					break;
				default:
					throw new InvalidEnumValueException(schedule.ScheduleType);
			}

			AddTaskSchedules(new TaskSchedule(schedulerConfiguration, UpdaterId));
		}
	}
}
