using System;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;

namespace Common.Statistics
{
    /// <summary>
    /// The period of a report as people read it, shared by the report builder and the console's
    /// list of generated reports. A report lasts 1, 7 or 30 days (a month is a fixed 30 days, as
    /// the report templates take it).
    /// </summary>
    public static class PeriodFormattingUtility
    {
        /// <summary>
        /// The first day of a one-day report, the first and the last day of a longer one, as short
        /// dates of the given provider.
        /// </summary>
        public static string GetTimeFrame(DateTimeOffset timeFrameStart, ReportTimeFrameLength timeFrameLength, IFormatProvider formatProvider)
        {
            var lastDay = timeFrameStart.AddDays(SelectWithLength(timeFrameLength, () => 1, () => 7, () => 30) - 1);

            return timeFrameLength == ReportTimeFrameLength.Day
                ? timeFrameStart.ToString("d", formatProvider)
                : string.Format(formatProvider, "{0} - {1}", timeFrameStart.ToString("d", formatProvider), lastDay.ToString("d", formatProvider));
        }

        /// <summary>
        /// Calls the choice made for the given report length.
        /// </summary>
        public static T SelectWithLength<T>(ReportTimeFrameLength timeFrameLength, Func<T> forDay, Func<T> forWeek, Func<T> forMonth)
        {
            switch (timeFrameLength)
            {
                case ReportTimeFrameLength.Day:
                    return forDay();
                case ReportTimeFrameLength.Week:
                    return forWeek();
                case ReportTimeFrameLength.Month:
                    return forMonth();
                default:
                    throw new InvalidEnumValueException(timeFrameLength);
            }
        }
    }
}
