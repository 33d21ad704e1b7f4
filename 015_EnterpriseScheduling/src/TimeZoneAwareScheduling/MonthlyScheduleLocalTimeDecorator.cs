/*
 * Presents a UTC monthly schedule in local time by supplying the day-of-month hooks that
 * ScheduleLocalTimeDecoratorBase declares. CopyScheduleFields copies DayOfMonth between schedules,
 * and the shift hooks move it one day with DateTimeShifter. The DayOfMonth getter reads from the
 * local schedule that ConvertUtcScheduleToLocal produces. The setter passes the value, together
 * with lambdas that read and write DayOfMonth, to SetScheduleProperty.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
  public class MonthlyScheduleLocalTimeDecorator : ScheduleLocalTimeDecoratorBase<IMonthlySchedule, MonthlyScheduleDataHolder>, IMonthlySchedule
  {
    public MonthlyScheduleLocalTimeDecorator(
      IMonthlySchedule utcSchedule, 
      ICurrentTimeProvider currentTimeProvider)
      : base(utcSchedule, currentTimeProvider)
    {
    }

    protected override void CopyScheduleFields(IMonthlySchedule from, IMonthlySchedule destination)
    {
      destination.DayOfMonth = from.DayOfMonth;
    }

    protected override void ShiftScheduleDayForward(IMonthlySchedule schedule)
    {
      // ShiftDayForward wraps at a fixed 31, so day 31 moves to 1 whatever the month's length.
      schedule.DayOfMonth = DateTimeShifter.ShiftDayForward(schedule.DayOfMonth);
    }

    protected override void ShiftScheduleDayBackward(IMonthlySchedule schedule)
    {
      schedule.DayOfMonth = DateTimeShifter.ShiftDayBackward(schedule.DayOfMonth);
    }

    /// <summary>
    /// Local time <see cref="IMonthlySchedule.DayOfMonth"/> getter.
    /// </summary>
    public int DayOfMonth
    {
      get
      {
        return ConvertUtcScheduleToLocal().DayOfMonth;
      }
      set
      {
        SetScheduleProperty(value, scheduleInGetter => scheduleInGetter.DayOfMonth, (scheduleInSetter, day) => scheduleInSetter.DayOfMonth = day);
      }
    }
  }
}
