/*
 * Formats dates and periods for report stylesheets. ReportTemplate registers an instance as the
 * "dateFormatter" extension object, which makes its public methods callable from the XSLT. Node
 * values are read as DateTime, treated as wall-clock time in the stored zone and converted to UTC.
 * They are then checked against the rule for the report length: a day or week slot must stay
 * within one day, and a month slot must run exactly from one midnight to the next. The generation
 * time is converted to local time once, in the constructor, and all generation-time getters read
 * that stored value.
 */
using System;
using System.Globalization;
using System.Xml.XPath;
using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Statistics;

using Common.Statistics;

namespace Statistics.Reports
{
    //
    // Helper class for transforming dates to strings.
    // All dates for a report are stored in UTC, and are converted to local time based on the
    // offset on the day the report is generated.
    //
    internal class TimeFrameFormatter
    {
        /// <summary>
        /// The node's typed value is read as DateTime. Its Kind must not be Utc, because the
        /// conversion below rejects that.
        /// </summary>
        private DateTimeOffset GetXPathItemValueAsUtcTime(XPathItem xPathNavigator)
        {
            var provided = (DateTime)xPathNavigator.ValueAs(typeof(DateTime));
            return ConvertToUtcAssumingProvidedIsLocal(provided);
        }

        private DateTimeOffset ConvertToUtcAssumingProvidedIsLocal(DateTime dateTime)
        {
            // The value is treated as wall-clock time in _localTimeZoneInfo. Kind is reset to
            // Unspecified because ConvertTimeToUtc rejects a Local-kind value paired with a zone
            // other than the machine's own.
            Guard.CheckTrue<InvalidOperationException>(dateTime.Kind != DateTimeKind.Utc, () => new InvalidOperationException("provided dateTime has UTC kind"));

            return (DateTimeOffset)TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), _localTimeZoneInfo);
        }

        public TimeFrameFormatter(
            DateTimeOffset timeofGeneration,
            ReportTimeFrameLength reportTimeFrameLengthType,
            IFormatProvider regionalSettingsProvider,
            TimeZoneInfo localTimeZoneInfo,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(regionalSettingsProvider, localTimeZoneInfo, resourceProvider);
            // Stored in the local zone, so day, year, month, time of day and UTC offset of the
            // generation time are all local values.
            _timeofGeneration = TimeZoneInfo.ConvertTime(timeofGeneration, localTimeZoneInfo);
            _reportTimeFrameLengthType = reportTimeFrameLengthType;
            _regionalSettingsProvider = regionalSettingsProvider;
            _localTimeZoneInfo = localTimeZoneInfo;
            _resourceProvider = resourceProvider;
        }

        /// <summary>
        /// Both nodes must be non-null. Each is converted to UTC before the length-specific check
        /// and formatting.
        /// </summary>
        public string FormatPeriod(XPathNavigator nodeFrom, XPathNavigator nodeTo)
        {
            AdvancedGuard.CheckValuesNotNull(nodeFrom, nodeTo);
            return FormatPeriod(GetXPathItemValueAsUtcTime(nodeFrom), GetXPathItemValueAsUtcTime(nodeTo));
        }

        #region FriendlyReportDateFormatter

        /// <summary>
        /// Day of month of the local generation time, formatted with the regional provider.
        /// </summary>
        public string GetDayOfMonthOfReportGeneration()
        {
            return _timeofGeneration.Day.ToString(_regionalSettingsProvider);
        }

        public string GetYearOfReportGeneration()
        {
            return _timeofGeneration.Year.ToString(_regionalSettingsProvider);
        }

        /// <summary>
        /// Genitive-case name of the local generation month, taken from the resource provider.
        /// </summary>
        public string GetMonthNameDeclensionOfReportGeneration()
        {
            return InternalGetMonthNameDeclension(_timeofGeneration.Month);
        }

        public string GetTimeOfReportGeneration()
        {
            return FormatTimeOfDay(_timeofGeneration);
        }

        /// <summary>
        /// Example: an offset of +3 hours gives "(UTC + 3)" and -5.5 gives "(UTC - 5.5)". A zero
        /// offset gives "(UTC)", because the "#" zero section prints nothing.
        /// </summary>
        public string GetUtcOffsetString()
        {
            return "(UTC" + GetUtcOffset() + ")";
        }

        /// <summary>
        /// Only the frame's start and the stored length type are passed on; the frame's end and
        /// quantum play no part.
        /// </summary>
        public string GetTimeFrame(TimeFrame timeFrame)
        {
            return PeriodFormattingUtility.GetTimeFrame(timeFrame.From, _reportTimeFrameLengthType, _regionalSettingsProvider);
        }

        #endregion

        #region Time Format Helpers

        private string FormatDateTime(DateTimeOffset dateTime, string formatString)
        {
            // it's important to pass provider
            // as there's no system-wide thread-sage way to provide IFormatProvider 
            return dateTime.ToString(formatString, _regionalSettingsProvider);
        }

        // no need to specify local time offset here because DateTimeOffset does conversion
        // by its own
        private string FormatTimeOfDay(DateTimeOffset dateTime)
        {
            return FormatDateTime(dateTime, ShortTimeFormat);
        }

        private string FormatDate(DateTimeOffset date)
        {
            return FormatDateTime(date, ShortDateFormat);
        }

        #endregion

        #region Period Format Helpers

        /// <summary>
        /// A day-report slot must end on the day it starts. The result is two short times, such as
        /// "13:00 - 14:00" under a 24-hour culture.
        /// </summary>
        private string OneDayReportFormatPeriod(DateTimeOffset from, DateTimeOffset to)
        {
            Guard.CheckTrue<InvalidOperationException>(
                PeriodDoesntCrossDayBoundary(from, to),
                () => CreateInvalidPeriodBoundaryException("Period must not cross day boundary for one-day report", from, to));

            return string.Format(
                _regionalSettingsProvider,
                "{0} - {1}",
                FormatTimeOfDay(from),
                FormatTimeOfDay(to));
        }

        /// <summary>
        /// A week-report slot must also stay within one day. The short date comes before the
        /// bracketed time range, as in "date [06:00 - 12:00]".
        /// </summary>
        private string WeekReportFormatPeriod(DateTimeOffset from, DateTimeOffset to)
        {
            Guard.CheckTrue<InvalidOperationException>(
                PeriodDoesntCrossDayBoundary(from, to),
                () => CreateInvalidPeriodBoundaryException("Period must not cross day boundary for week-length report", from, to));

            return string.Format(
                _regionalSettingsProvider,
                "{0} [{1} - {2}]",
                FormatDate(from),
                FormatTimeOfDay(from),
                FormatTimeOfDay(to));
        }

        /// <summary>
        /// A month-report slot must start and end at midnight on consecutive dates. Only the start
        /// date is shown.
        /// </summary>
        private string MonthReportFormatPeriod(DateTimeOffset from, DateTimeOffset to)
        {
            Guard.CheckTrue<InvalidOperationException>(
                IsMidnight(from) && IsMidnight(to) && IsNextDay(from, to),
                () => CreateInvalidPeriodBoundaryException("Period must not cross day boundary for week-length report", from, to));

            return FormatDate(from);
        }

        /// <summary>
        /// SelectWithLength picks the formatter that matches the stored length type. Each formatter
        /// enforces its own boundary rule before it formats.
        /// </summary>
        private string FormatPeriod(DateTimeOffset from, DateTimeOffset to)
        {
            return PeriodFormattingUtility.SelectWithLength(
                _reportTimeFrameLengthType,
                () => OneDayReportFormatPeriod(from, to),
                () => WeekReportFormatPeriod(from, to),
                () => MonthReportFormatPeriod(from, to));
        }

        #endregion

        /// <summary>
        /// The message uses the invariant culture and the sortable "s" pattern for both ends, so
        /// its text does not depend on the locale.
        /// </summary>
        private static InvalidOperationException CreateInvalidPeriodBoundaryException(string errorMessage, DateTimeOffset from, DateTimeOffset to)
        {
            return new InvalidOperationException(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}: from={1:s}, to={2:s}",
                    errorMessage,
                    from,
                    to));
        }

        private static bool IsMidnight(DateTimeOffset dateTime)
        {
            // True only at exactly 00:00:00 on the value's own clock. Any fraction of a second
            // makes it false.
            return dateTime.TimeOfDay.TotalSeconds == 0.0d;
        }

        /// <summary>
        /// Throws unless to is later than from. Taking one second off lets a slot that ends exactly
        /// at the next midnight count as the same day. For example, 23:00 to 00:00 checks 23:59:59
        /// on the same date and returns true, while 23:00 to 00:30 checks 00:29:59 on the next date
        /// and returns false.
        /// </summary>
        private static bool PeriodDoesntCrossDayBoundary(DateTimeOffset from, DateTimeOffset to)
        {
            Guard.CheckTrue<ArgumentOutOfRangeException>(to > from, () => new ArgumentOutOfRangeException("to", "'to' must be greater than 'from'"));
            return to.AddSeconds(-1).Date.Equals(from.Date);
        }

        /// <summary>
        /// Compares dates only, so it holds for any times on consecutive dates. Combined with
        /// IsMidnight at both ends, it means exactly one whole day.
        /// </summary>
        private static bool IsNextDay(DateTimeOffset from, DateTimeOffset to)
        {
            return from.AddDays(1).Date.Equals(to.Date);
        }

        private string GetUtcOffset()
        {
            // The offset is taken at the generation moment, so the daylight-saving state at that
            // moment decides the offset shown for the whole report.
            TimeSpan offset = _localTimeZoneInfo.GetUtcOffset(_timeofGeneration);
            return offset.TotalHours.ToString(UtcOffsetFormat, _regionalSettingsProvider);
        }

        /// <summary>
        /// Names for all twelve months are fetched on every call, before the range check.
        /// monthIndex 1 maps to January at array position 0.
        /// </summary>
        private string InternalGetMonthNameDeclension(int monthIndex)
        {
            string[] months = 
            {
                _resourceProvider.GetString_Common_JanuaryGenitiveCase(),
                _resourceProvider.GetString_Common_FebruaryGenitiveCase(),
                _resourceProvider.GetString_Common_MarchGenitiveCase(),
                _resourceProvider.GetString_Common_AprilGenitiveCase(),
                _resourceProvider.GetString_Common_MayGenitiveCase(),
                _resourceProvider.GetString_Common_JuneGenitiveCase(),
                _resourceProvider.GetString_Common_JulyGenitiveCase(),
                _resourceProvider.GetString_Common_AugustGenitiveCase(),
                _resourceProvider.GetString_Common_SeptemberGenitiveCase(),
                _resourceProvider.GetString_Common_OctoberGenitiveCase(),
                _resourceProvider.GetString_Common_NovemberGenitiveCase(),
                _resourceProvider.GetString_Common_DecemberGenitiveCase(),
            };

            Guard.CheckTrue<ArgumentOutOfRangeException>(monthIndex >= 1 && monthIndex <= months.Length, () => new ArgumentOutOfRangeException("monthIndex", "month index is out of range"));

            return months[monthIndex - 1];
        }

        /// <summary>
        /// Three sections (positive, negative, zero) that write their own sign, so no default minus
        /// is added.
        /// </summary>
        private const string UtcOffsetFormat = " + #.##; - #.##;#";

        // locale-sensitive formats for displaying date and time
        public const string ShortDateFormat = "d";
        /// <summary>
        /// Standard short-time pattern. The provider's culture decides the exact layout, such as a
        /// 24-hour or an AM/PM clock.
        /// </summary>
        public const string ShortTimeFormat = "t";

        /// <summary>
        /// The generation time, already converted to the local zone in the constructor.
        /// </summary>
        private readonly DateTimeOffset _timeofGeneration;
        private readonly ReportTimeFrameLength _reportTimeFrameLengthType;
        private readonly IFormatProvider _regionalSettingsProvider;
        private readonly TimeZoneInfo _localTimeZoneInfo;
        private readonly IResourceProvider _resourceProvider;
    }
}
