using Enterprise.Common;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
  using Enterprise.Configuration.Subsets.Scheduling;

  /// <summary>
  /// Decorator of <see cref="IEveryDaySchedule"/>. Converts UTC-based <see cref="IDayTimeDefinedSchedule.Hour"/> and 
  /// <see cref="IDayTimeDefinedSchedule.Minute"/> to current timezone defined hour and minute.
  /// </summary>
  public class EveryDayScheduleLocalTimeDecorator : DayTimeDefinedScheduleLocalTimeDecorator, IEveryDaySchedule
  {
    /// <summary>
    /// Takes the universal-time schedule and the time provider; the hour and minute conversion
    /// comes from the base class.
    /// </summary>
    public EveryDayScheduleLocalTimeDecorator(
      IDayTimeDefinedSchedule utcSchedule,
      ICurrentTimeProvider currentTimeProvider)
      : base(utcSchedule, currentTimeProvider)
    {
    }
  }
}
