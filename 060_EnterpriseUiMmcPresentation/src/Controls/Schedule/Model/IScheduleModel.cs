/*
 * Exposes a settable current schedule type, the permitted types, one sub-schedule object per kind
 * and a ScheduleTypeChanged event. ScheduleTypes is a flags enum, so AllowedScheduleTypes can
 * combine several kinds in one value.
 */
using System;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model
{
	[CLSCompliant(true)]
	public interface IScheduleModel
	{
		ScheduleTypes ScheduleType { get; set; }
		ScheduleTypes AllowedScheduleTypes { get; }

		IEveryDaySchedule EveryDaySchedule { get; }
		IWeeklySchedule WeeklySchedule { get; }
		IMonthlySchedule MonthlySchedule { get; }
		IDaysOfWeekSchedule DaysOfWeekSchedule { get; }
		IPeriodicalScheduleSubset PeriodicalSchedule { get; }
		IOnceRunSchedule OnceRunSchedule { get; }

		event Action ScheduleTypeChanged;
	} //IScheduleModel
} //ns
