using System;

namespace Enterprise.Common
{
    public partial class CurrentTimeProvider
    {
        /// <summary>
        /// The machine's zone when it has that offset from UTC at the given time, otherwise a zone
        /// with that fixed offset.
        /// </summary>
        private CurrentTimeProvider(TimeSpan utcOffset, DateTime utcTime)
            : this(TimeZoneInfo.Local.GetUtcOffset(utcTime) == utcOffset
                       ? TimeZoneInfo.Local
                       : TimeZoneInfo.CreateCustomTimeZone("UTC" + utcOffset, utcOffset, "UTC" + utcOffset, "UTC" + utcOffset))
        {
        }
    }
}
