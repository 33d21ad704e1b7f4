/*
 * Holds what DateTimeShifter.ShiftDayTime returns: the wrapped hour and minute, plus flags telling
 * whether the shift crossed into the next or the previous day. Setters are private, so the values
 * are fixed at construction.
 */
using System;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
  public class DayTimeShiftingResult
  {
    public DayTimeShiftingResult(int hour, int minutes, Boolean isOverflownForward, Boolean isOverflownBackward)
    {
      Hour = hour;
      Minute = minutes;
      IsOverflownForward = isOverflownForward;
      IsOverflownBackward = isOverflownBackward;
    }

    public int Hour { get; private set; }

    public int Minute { get; private set; }

    public bool IsOverflownForward { get; private set; }

    public bool IsOverflownBackward { get; private set; }
  }
}
