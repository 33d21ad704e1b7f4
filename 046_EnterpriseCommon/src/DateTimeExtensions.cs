/*
 * Formats dates for a culture without the year, and classifies DateTime values by Kind;
 * DateTime.MaxValue, exposed as Never, is treated as a special "never" marker alongside local
 * times.
 */
using System;
using System.Globalization;

namespace Enterprise.Common {
  public static class DateTimeExtensions {
    public static string ToShortDateWithoutYearString(this DateTime dateTime, DateTimeFormatInfo dateTimeFormat) {
      AdvancedGuard.CheckValuesNotNull(new { dateTimeFormat });

      var shortDatePattern = dateTimeFormat.ShortDatePattern;
      var dateSeparator = dateTimeFormat.DateSeparator;
      // Removing every "y" drops the year field but leaves its separator behind; for "M/d/yyyy"
      // with "/" this gives "M/d/", which the steps below trim to "M/d".
      var formatStringWithoutYear = shortDatePattern.Replace("y", string.Empty);

      if (formatStringWithoutYear.StartsWith(dateSeparator)) {
        formatStringWithoutYear = formatStringWithoutYear.Remove(0, dateSeparator.Length);
      }

      if (formatStringWithoutYear.EndsWith(dateSeparator)) {
        formatStringWithoutYear = formatStringWithoutYear.Remove(formatStringWithoutYear.Length - dateSeparator.Length, dateSeparator.Length);
      }

      return dateTime.ToString(formatStringWithoutYear, dateTimeFormat);
    }

    public static bool IsLocalOrNeverRunTime(this DateTime dateTime) {
      // DateTime equality compares ticks only, so any value with MaxValue's ticks counts as Never
      // whatever its Kind.
      return dateTime.Kind == DateTimeKind.Local || dateTime == Never;
    }

    public static DateTime EnsureLocal(this DateTime dateTime) {
      switch (dateTime.Kind) {
        case DateTimeKind.Local:
          return dateTime;
        case DateTimeKind.Unspecified:
          // Only the Kind label changes; the clock value is kept as it is, not converted.
          return DateTime.SpecifyKind(dateTime, DateTimeKind.Local);
        case DateTimeKind.Utc:
          throw new ArgumentException("provided date time is UTC");
        default:
          throw new InvalidEnumValueException(dateTime.Kind);
      }
    }

    public static readonly DateTime Never = DateTime.MaxValue;
  }
}
