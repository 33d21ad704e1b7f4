/*
 * Converts hours between the 24-hour clock and the clock style of a given culture format, and
 * reports the hour range that style allows. The 12-hour style with a meridiem applies whenever the
 * format has an AM or a PM designator. With both designators empty, hours stay in 0 to 23 and the
 * meridiem is an empty string. Conversions produce and consume HoursAndMeridiem values, whose own
 * checks use the range constants declared here.
 */
namespace Enterprise.Ui.Mmc.Common.Helpers
{
    #region Using

    using System.Globalization;

    using AdvancedGuard = Enterprise.Common.AdvancedGuard;
    using Guard = Enterprise.Common.Guard;

    #endregion

    public sealed class DateTimeFormatInfoHelper
    {
        public const int MinimumSeconds = 0;
        public const int MaximumSeconds = 59;

        public const int MinimumMinutes = 0;
        public const int MaximumMinutes = 59;

        public const int MinimumHoursIn24Format = 0;
        public const int MaximumHoursIn24Format = 23;

        public const int MinimumHoursIn12Format = 1;
        public const int MaximumHoursIn12Format = 12;

        private readonly DateTimeFormatInfo _dateTimeFormatInfo;

        public DateTimeFormatInfoHelper(DateTimeFormatInfo dateTimeFormatInfo)
        {
            AdvancedGuard.CheckValuesNotNull(new { dateTimeFormatInfo });

            this._dateTimeFormatInfo = dateTimeFormatInfo;
        }

        public string AMDesignator
        {
            get { return this._dateTimeFormatInfo.AMDesignator; }
        }

        public string PMDesignator
        {
            get { return this._dateTimeFormatInfo.PMDesignator; }
        }

        public bool MeridiemVisibility
        {
            get
            {
                // True if either designator is non-empty, so a format with only a PM designator
                // still switches to the 1 to 12 range.
                return !string.IsNullOrEmpty(this._dateTimeFormatInfo.AMDesignator) ||
                       !string.IsNullOrEmpty(this._dateTimeFormatInfo.PMDesignator);
            }
        }

        public int MinimumHours
        {
            get { return this.MeridiemVisibility ? MinimumHoursIn12Format : MinimumHoursIn24Format; }
        }

        public int MaximumHours
        {
            get { return this.MeridiemVisibility ? MaximumHoursIn12Format : MaximumHoursIn24Format; }
        }

        public HoursAndMeridiem RecalculateHoursFrom24FormatToCurrentFormat(int hours)
        {
            Guard.ArgumentInRange(hours, "hours", MinimumHoursIn24Format, MaximumHoursIn24Format);

            if (!this.MeridiemVisibility)
            {
                return new HoursAndMeridiem(hours, string.Empty);
            }

            // Midnight and noon both become 12: hour 0 gives 12 AM and hour 12 gives 12 PM.
            if (hours % 12 == 0)
            {
                return new HoursAndMeridiem(
                    MaximumHoursIn12Format,
                    (hours == 0) ? this._dateTimeFormatInfo.AMDesignator : this._dateTimeFormatInfo.PMDesignator);
            }

            // Other hours keep their remainder: 9 gives 9 AM and 15 gives 3 PM. Hour 12 never
            // reaches this line, so the <= test only separates 1 to 11 from 13 to 23.
            return new HoursAndMeridiem(
                hours % 12,
                (hours <= 12) ? this._dateTimeFormatInfo.AMDesignator : this._dateTimeFormatInfo.PMDesignator);
        }

        public int RecalculateHoursFromCurrentFormatTo24Format(HoursAndMeridiem hoursAndMeridiem)
        {
            if (!this.MeridiemVisibility)
            {
                return hoursAndMeridiem.Hours;
            }

            // 12 with the AM designator maps back to 0, and 12 with any other meridiem text maps
            // to 12.
            if (hoursAndMeridiem.Hours == MaximumHoursIn12Format)
            {
                return hoursAndMeridiem.Meridiem == this._dateTimeFormatInfo.AMDesignator
                           ? MinimumHoursIn24Format
                           : MaximumHoursIn12Format;
            }

            // Adds 12 only for the PM designator: 3 PM gives 15 and 3 AM gives 3. Any other
            // meridiem text is treated like AM.
            var hours = (hoursAndMeridiem.Meridiem == this._dateTimeFormatInfo.PMDesignator)
                            ? MaximumHoursIn12Format
                            : MinimumHoursIn24Format;
            return hoursAndMeridiem.Hours + hours;
        }

        public void ValidateMeridiem(string meridiem)
        {
            // Passes only when the text equals one of the designators exactly, and the string ==
            // comparison is ordinal and case-sensitive.
            Guard.CheckTrue(
                (meridiem == this._dateTimeFormatInfo.AMDesignator) || (meridiem == this._dateTimeFormatInfo.PMDesignator),
                "Invalid meridiem value");
        }
    }
}
