/*
 * A WPF value converter, usable directly in XAML as a markup extension, that strips the time of
 * day from DateTime values in both binding directions and passes any other value back unchanged.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using JetBrains.Annotations;

namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    [ValueConversion(typeof(DateTime), typeof(DateTime))]
    public sealed class TimePartRemovingConverter : MarkupExtension, IValueConverter
    {
        [NotNull] private static volatile TimePartRemovingConverter _instance;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The instance is created on first use and then shared; the converter keeps no state,
            // so one object can serve every binding.
            return _instance ?? (_instance = new TimePartRemovingConverter());
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return RemoveTimePart(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return RemoveTimePart(value);
        }

        [Pure]
        private static object RemoveTimePart(object value)
        {
            // Date keeps the calendar day and sets the time to midnight; null or any non-DateTime
            // value is returned as it came.
            return !(value is DateTime) ? value : ((DateTime)value).Date;
        }
    }
}
