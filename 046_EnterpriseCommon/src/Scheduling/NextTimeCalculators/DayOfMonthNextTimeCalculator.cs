using System;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   /// <summary>
   /// Next run on a fixed day of month. Day 31 falls on the 30th in a 30-day month, and on the 28th
   /// or 29th in February.
   /// </summary>
   public class DayOfMonthNextTimeCalculator : INextTimeCalculator
   {
      private readonly TimeSpan _timeOfDay;
      private readonly int _dayOfMonth;

      public DayOfMonthNextTimeCalculator(int dayOfMonth, TimeSpan timeOfDay)
      {
         Guard.CheckTrue(dayOfMonth > 0 && dayOfMonth <= 31, "dayOfMonth");
         _dayOfMonth = dayOfMonth;
         _timeOfDay = timeOfDay;
      }

      public DateTime GetNextTime(DateTime lowerBound)
      {
         // NOTE: day of move higher than number of days in current month
			// moves to begining of the next month
			DateTime currentTimeCandidate = CreateDateTimeWithCeiledDay(lowerBound.Year, lowerBound.Month, _dayOfMonth, _timeOfDay.Hours, _timeOfDay.Minutes, _timeOfDay.Seconds, lowerBound.Kind);
			if (currentTimeCandidate > lowerBound)
			{
				return currentTimeCandidate;
			}
			
			// NOTE: we have to return start time for the _next_ month
         DateTime nextStartMonth = lowerBound.AddMonths(1);
			// Example: day 31 at 10:00 with bound Apr 30 11:00. The April candidate is Apr 30
			// 10:00, which has passed, so the result is May 31 10:00.
			return CreateDateTimeWithCeiledDay(nextStartMonth.Year, nextStartMonth.Month, _dayOfMonth, _timeOfDay.Hours, _timeOfDay.Minutes, _timeOfDay.Seconds, lowerBound.Kind);
      }

	  /// <summary>
	  /// Only the hours, minutes and seconds of the time of day are used. Milliseconds are dropped.
	  /// </summary>
	  private static DateTime CreateDateTimeWithCeiledDay(int year, int month, int day, int hour, int minute, int second, DateTimeKind kind)
	  {
		  int daysInMonth = DateTime.DaysInMonth(year, month);
		  // NOTE: if requested day is greater than number of days in the month, we have to use last day of the month.
		  int ceiledDay = Math.Min(day, daysInMonth);		
		  return new DateTime(year, month, ceiledDay, hour, minute, second, kind);
	  }
   }
}
