/*
 * Converts hours between 24-hour form and the 12-hour form that uses the AM and PM designators of
 * a given DateTimeFormatInfo. It also supplies hour, minute and second bounds for time entry. The
 * culture counts as 12-hour whenever either designator is non-empty. Otherwise both conversions
 * pass hours through unchanged, and the meridiem is empty. The two conversion methods are inverses
 * across the 0 to 23 range.
 */
using System.Globalization;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Helpers
{
  public sealed class DateTimeFormatInfoHelper
  {
    public DateTimeFormatInfoHelper(DateTimeFormatInfo dateTimeFormatInfo)
    {
      AdvancedGuard.CheckValuesNotNull(new { dateTimeFormatInfo });
      _dateTimeFormatInfo = dateTimeFormatInfo;
    }

    public string AMDesignator
    {
      get
      {
        return _dateTimeFormatInfo.AMDesignator;
      }
    }

    public string PMDesignator
    {
      get
      {
        return _dateTimeFormatInfo.PMDesignator;
      }
    }

    /// <summary>
    /// For example, a culture whose designators are both empty gives false, and the hour bounds
    /// become 0 to 23.
    /// </summary>
    public bool MeridiemVisibility
    {
      get
      {
        return !string.IsNullOrEmpty(_dateTimeFormatInfo.AMDesignator) ||
               !string.IsNullOrEmpty(_dateTimeFormatInfo.PMDesignator);
      }
    }

    public int MinimumHours
    {
      get
      {
        // Gives 1 with designators and 0 without; MaximumHours correspondingly gives 12 or 23.
        return MeridiemVisibility ? MinimumHoursIn12Format : MinimumHoursIn24Format;
      }
    }

    public int MaximumHours
    {
      get
      {
        return MeridiemVisibility ? MaximumHoursIn12Format : MaximumHoursIn24Format;
      }
    }

    /// <summary>
    /// Function recalculates the given hours from 24 format to current setted in properties of DateTimePicker format
    /// </summary>
    /// <param name="hours"></param>
    /// <returns>Hours and Meridiem values for corresponding format</returns>
    public HoursAndMeridiem RecalculateHoursFrom24FormatToCurrentFormat(int hours)
    {
      // Hours outside 0 to 23 are rejected before any conversion.
      Guard.ArgumentInRange(hours, "hours", MinimumHoursIn24Format, MaximumHoursIn24Format);
      if (!MeridiemVisibility)
        return new HoursAndMeridiem(hours, string.Empty);

      // Hours 0 and 12 both leave remainder 0 and map to 12, with 0 getting AM and 12 getting PM.
      // Other hours use the remainder. For example, 5 gives (5, AM) and 13 gives (1, PM), since 13
      // exceeds 12.
      return hours%MaximumHoursIn12Format == MinimumHoursIn24Format
               ? new HoursAndMeridiem(MaximumHoursIn12Format,
                                      hours == MinimumHoursIn24Format
                                        ? _dateTimeFormatInfo.AMDesignator
                                        : _dateTimeFormatInfo.PMDesignator)
               : new HoursAndMeridiem(hours%MaximumHoursIn12Format,
                                      hours <= MaximumHoursIn12Format
                                        ? _dateTimeFormatInfo.AMDesignator
                                        : _dateTimeFormatInfo.PMDesignator);
    }

    /// <summary>
    /// Function recalculates hours and Meridiem values form current format of DateTimePicker to 24 format
    /// </summary>
    /// <param name="hoursAndMeridiem"></param>
    /// <returns>Corresponding hours in 24 format</returns>
    public int RecalculateHoursFromCurrentFormatTo24Format(HoursAndMeridiem hoursAndMeridiem)
    {
      // This path does no range check and passes Hours through as given.
      if (!MeridiemVisibility)
        return hoursAndMeridiem.Hours;

      // 12 with AM gives 0, and 12 with any other meridiem gives 12. Other hours add 12 only for
      // an exact PM match. For example, (1, PM) gives 13, and (5, AM) or an unmatched meridiem
      // gives 5.
      return hoursAndMeridiem.Hours == MaximumHoursIn12Format
               ? (hoursAndMeridiem.Meridiem == _dateTimeFormatInfo.AMDesignator
                    ? MinimumHoursIn24Format
                    : MaximumHoursIn12Format)
               : hoursAndMeridiem.Hours +
                 (hoursAndMeridiem.Meridiem == _dateTimeFormatInfo.PMDesignator
                    ? MaximumHoursIn12Format
                    : MinimumHoursIn24Format);
    }

    public void ValidateMeridiem(string meridiem)
    {
      // Passes only an exact match of either designator; an empty string passes when a designator
      // is empty.
      Guard.CheckTrue(meridiem == _dateTimeFormatInfo.AMDesignator ||
                      meridiem == _dateTimeFormatInfo.PMDesignator, "Invalid meridiem value");
    }

    public const int MinimumSeconds = 0;
    public const int MaximumSeconds = 59;
    public const int MinimumMinutes = 0;
    public const int MaximumMinutes = 59;

    /// <summary>
    /// Besides bounding hours, 0 serves as the zero offset and 12 as both divisor and PM offset in
    /// the conversions.
    /// </summary>
    public const int MinimumHoursIn24Format = 0;
    public const int MaximumHoursIn24Format = 23;
    public const int MinimumHoursIn12Format = 1;
    public const int MaximumHoursIn12Format = 12;

    private readonly DateTimeFormatInfo _dateTimeFormatInfo;
  }
}
