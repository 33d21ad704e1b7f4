/*
 * Abstracts the current UTC and local time, the UTC offset, the local time zone, and conversions
 * to local time.
 */
using System;

namespace Enterprise.Common
{
    public interface ICurrentTimeProvider
    {
        DateTime GetCurrentUtcTime();

        DateTime GetCurrentLocalTime();


        TimeSpan GetUtcOffset();

        DateTime ToLocalTime(DateTime utcTime);

        TimeZoneInfo LocalTimeZoneInfo { get; }

        DateTime ToLocalTime(DateTime localTime, TimeZoneInfo sourceTimeZone);
    }
}
