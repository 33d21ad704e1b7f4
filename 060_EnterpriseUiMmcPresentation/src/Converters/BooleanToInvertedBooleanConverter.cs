/*
 * Negates a boolean in both binding directions, so a control property can follow the opposite of a
 * flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
    public sealed class BooleanToInvertedBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only bool or bool? targets are accepted; any other target type throws.
            if (targetType != typeof (bool) && targetType != typeof (bool?))
            {
                throw new InvalidOperationException("The target must be a boolean");
            }
            // A null or non-bool value throws on this unboxing cast.
            return !((bool) value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value counts as false, so it comes back as true.
            return !((bool?) value ?? false);
        }

        #endregion
    }
}
