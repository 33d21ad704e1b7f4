/*
 * Converts between UTC and a configurable local time zone, defaulting to the machine's zone. The
 * current instant always comes from GetCurrentUtcTime, so every derived value follows one clock.
 */
using System;

namespace Enterprise.Common
{
    public partial class CurrentTimeProvider : ICurrentTimeProvider
    {
        public CurrentTimeProvider()
            : this(TimeZoneInfo.Local)
        {
        }

        public CurrentTimeProvider(TimeZoneInfo localTimeZoneInfo)
        {
            AdvancedGuard.CheckValuesNotNull(localTimeZoneInfo);

            LocalTimeZoneInfo = localTimeZoneInfo;
        }

        /// <summary>
        /// Delegates to the two-argument constructor, passing the offset together with the current
        /// UTC time.
        /// </summary>
        public CurrentTimeProvider(TimeSpan utcOffset)
            : this(utcOffset, DateTime.UtcNow)
        {
        }

        public TimeZoneInfo LocalTimeZoneInfo { get; private set; }

        /// <summary>
        /// Virtual so that a subclass can supply a different clock; GetCurrentLocalTime and
        /// GetUtcOffset both read the time through it.
        /// </summary>
        public virtual DateTime GetCurrentUtcTime()
        {
            return DateTime.UtcNow;
        }

        public DateTime GetCurrentLocalTime()
        {
            return ToLocalTime(GetCurrentUtcTime());
        }

        /// <summary>
        /// The offset is taken for the current instant, so it changes when the zone enters or
        /// leaves daylight saving time.
        /// </summary>
        public TimeSpan GetUtcOffset()
        {
            return LocalTimeZoneInfo.GetUtcOffset(GetCurrentUtcTime());
        }

        public DateTime ToLocalTime(DateTime utcTime)
        {
            Guard.CheckTrue(utcTime.Kind == DateTimeKind.Utc, "utcTime");

            DateTime localDateTime = TimeZoneInfo.ConvertTimeFromUtc(utcTime, LocalTimeZoneInfo);
            // The result is marked Local even when LocalTimeZoneInfo is not the machine's own
            // zone.
            return DateTime.SpecifyKind(localDateTime, DateTimeKind.Local);
        }

        public DateTime ToLocalTime(DateTime localTime, TimeZoneInfo sourceTimeZone)
        {
            Guard.CheckTrue(localTime.Kind == DateTimeKind.Local || localTime.Kind == DateTimeKind.Unspecified, "localTime");

            // This value bypasses zone conversion entirely; only its Kind is set to Local.
            if (localTime == DateTimeExtensions.Never)
            {
                return DateTime.SpecifyKind(localTime, DateTimeKind.Local);
            }

            // Kind is reset to Unspecified because ConvertTimeToUtc rejects a Local value when the
            // source zone is not the machine's local zone.
            var utcTime = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(localTime, DateTimeKind.Unspecified), sourceTimeZone);
            var localTimeForDesiredTimeZone = TimeZoneInfo.ConvertTimeFromUtc(utcTime, LocalTimeZoneInfo);
            return DateTime.SpecifyKind(localTimeForDesiredTimeZone, DateTimeKind.Local);
        }
    }
}
