/*
 * Helpers for moving schedule times and days when converting between time zones. ShiftDayTime adds
 * an offset to an hour and minute and reports whether the result crossed midnight forward or
 * backward. The other helpers step a day of month or a day of week by one, wrapping at the ends of
 * their ranges.
 */
namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Enterprise.Common;
  using Enterprise.Common.ExtensionAlgorithms;

  internal static class DateTimeShifter
  {
    public static DayTimeShiftingResult ShiftDayTime(int hours, int minutes, TimeSpan timeSpan)
    {
      var timeSpanToShift = new TimeSpan(hours, minutes, 0) + timeSpan;

      // Only 24 whole hours or more counts as the next day, so 23:30 does not set this flag.
      var isOverflownForward = timeSpanToShift.TotalHours >= 24;
      // A negative total means the previous day: 00:30 shifted by minus one hour gives a
      // TotalHours of -0.5, which sets this flag.
      var isOverflownBackward = timeSpanToShift.TotalHours < 0;

      var hour = timeSpanToShift.TotalHours.GetValueInRangeCyclic(0d, 23d);
      var minutesSpan = timeSpanToShift.TotalMinutes.GetValueInRangeCyclic(0d, 59d);

      return new DayTimeShiftingResult((int)hour, (int)minutesSpan, isOverflownForward, isOverflownBackward);
    }

    public static int ShiftDayForward(int day)
    {
      return ShiftDay(day, 1);
    }

    public static int ShiftDayBackward(int day)
    {
      return ShiftDay(day, -1);
    }

    public static DayOfWeek GetNextDay(this DayOfWeek dayOfWeek)
    {
      return dayOfWeek.AddDay(1);
    }

    public static DayOfWeek GetPreviousDay(this DayOfWeek dayOfWeek)
    {
      return dayOfWeek.AddDay(-1);
    }

    public static DayOfWeek AddDay(this DayOfWeek dayOfWeek, int valueToAdd)
    {
      // Saturday (6) plus one gives 7, so the sum has to be brought back into 0..6 to be a valid
      // DayOfWeek.
      return (DayOfWeek)((int)dayOfWeek + valueToAdd).GetValueInRangeCyclic(0, 6);
    }

    public static IEnumerable<DayOfWeek> ShiftForward(this IEnumerable<DayOfWeek> daysOfWeek)
    {
      AdvancedGuard.CheckValuesNotNull(daysOfWeek);

      // Select is lazy, so the shift is applied only when the result is enumerated.
      return daysOfWeek.Select(dayOfWeek => dayOfWeek.GetNextDay());
    }

    public static IEnumerable<DayOfWeek> ShiftBackward(this IEnumerable<DayOfWeek> daysOfWeek)
    {
      AdvancedGuard.CheckValuesNotNull(daysOfWeek);

      return daysOfWeek.Select(dayOfWeek => dayOfWeek.GetPreviousDay());
    }

    private static int ShiftDay(int day, int shift)
    {
      // The bounds are fixed at 1..31 whatever the month: 31 forward gives 1, 1 backward gives 31,
      // and 30 forward gives 31.
      int shifted = day + shift;

      if (shifted > 31)
      {
        shifted = 1;
      }
      else if (shifted < 1)
      {
        shifted = 31;
      }

      return shifted;
    }
  }
}
