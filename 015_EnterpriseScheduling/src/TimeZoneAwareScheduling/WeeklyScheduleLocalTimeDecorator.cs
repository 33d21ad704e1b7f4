/*
 * Presents a UTC weekly schedule in local time by supplying the day-of-week hooks that
 * ScheduleLocalTimeDecoratorBase declares. CopyScheduleFields copies DayOfWeek between schedules,
 * and the shift hooks move it to the adjacent weekday with DateTimeShifter. The DayOfWeek getter
 * reads from the local schedule produced by ConvertUtcScheduleToLocal, and the setter hands the
 * value to SetScheduleProperty.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders;

using System;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
  public class WeeklyScheduleLocalTimeDecorator : ScheduleLocalTimeDecoratorBase<IWeeklySchedule, WeeklyScheduleDataHolder>, IWeeklySchedule
  {
    public WeeklyScheduleLocalTimeDecorator(
      IWeeklySchedule utcSchedule, 
      ICurrentTimeProvider currentTimeProvider)
      : base(utcSchedule, currentTimeProvider)
    {
    }

    protected override void ShiftScheduleDayForward(IWeeklySchedule schedule)
    {
      // GetNextDay goes through AddDay, which brings the result back into 0..6, so stepping past
      // Saturday still yields a valid DayOfWeek.
      schedule.DayOfWeek = DateTimeShifter.GetNextDay(schedule.DayOfWeek);
    }

    protected override void ShiftScheduleDayBackward(IWeeklySchedule schedule)
    {
      schedule.DayOfWeek = DateTimeShifter.GetPreviousDay(schedule.DayOfWeek);
    }

    protected override void CopyScheduleFields(IWeeklySchedule from, IWeeklySchedule destination)
    {
      destination.DayOfWeek = from.DayOfWeek;
    }

    /// <summary>
    /// Schedule converted from UTC to local time <see cref="IWeeklySchedule.DayOfWeek"/> getter.
    /// </summary>
    public DayOfWeek DayOfWeek
    {
      get
      {
        return ConvertUtcScheduleToLocal().DayOfWeek;
      }
      set
      {
        // The two lambdas read and write DayOfWeek on whatever schedule object SetScheduleProperty
        // passes them, so the base class can handle this property without knowing the schedule
        // type.
        SetScheduleProperty(value, scheduleInGetter => scheduleInGetter.DayOfWeek, (scheduleInSetter, dayOfWeek) => scheduleInSetter.DayOfWeek = dayOfWeek);
      }
    }
  }
}
