/*
 * Holds an hour together with its meridiem text and checks, when constructed, that the hour fits
 * the clock style that the meridiem implies.
 */
namespace Enterprise.Ui.Mmc.Common.Helpers
{
    #region Using

    using Guard = Enterprise.Common.Guard;

    #endregion

    public struct HoursAndMeridiem
    {
        public HoursAndMeridiem(int hours, string meridiem)
            : this()
        {
            Validate(hours, meridiem);

            Hours = hours;
            Meridiem = meridiem;
        }

        public int Hours { get; private set; }

        public string Meridiem { get; private set; }

        public override string ToString()
        {
            return string.Format("{00} {1}", Hours, Meridiem);
        }

        #region Private methods

        /// <summary>
        /// A null or empty meridiem means 24-hour style and allows 0 to 23, while any other text
        /// allows 1 to 12, so 13 with PM throws. The default struct value skips this check.
        /// </summary>
        private static void Validate(int hours, string meridiem)
        {
            if (string.IsNullOrEmpty(meridiem))
            {
                Guard.ArgumentInRange(hours, "hours", DateTimeFormatInfoHelper.MinimumHoursIn24Format, DateTimeFormatInfoHelper.MaximumHoursIn24Format);
            }
            else
            {
                Guard.ArgumentInRange(hours, "hours", DateTimeFormatInfoHelper.MinimumHoursIn12Format, DateTimeFormatInfoHelper.MaximumHoursIn12Format);
            }
        }

        #endregion
    }
}
