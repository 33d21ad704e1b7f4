/*
 * A pass-through converter that also works inline as a markup extension, returning its input
 * unchanged in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
    [ValueConversion(typeof (object), typeof (object))]
    public sealed class VoidConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// ProvideValue creates this on first use and hands the same instance to every later markup
        /// use.
        /// </summary>
        private static VoidConverter _instance;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _instance ?? (_instance = new VoidConverter());
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
