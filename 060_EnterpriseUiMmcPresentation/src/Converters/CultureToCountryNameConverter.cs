/*
 * Turns a CultureInfo into the English name of its region, such as United States for en-US, for
 * one-way display; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
    public sealed class CultureToCountryNameConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof (string))
            {
                throw new InvalidOperationException("The target must be a boolean");
            }
            // A value that is not a CultureInfo fails this cast.
            var cultureInfo = (CultureInfo) value;
            // The region is built from the culture's name.
            var regionInfo = new RegionInfo(cultureInfo.Name);
            return regionInfo.EnglishName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
