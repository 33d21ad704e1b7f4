/*
 * Value converter, usable directly as a XAML markup extension, that shows UTC DateTime values in
 * local time and turns edited values back into UTC; a value that is null or not exactly a DateTime
 * passes through unchanged in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
	public sealed class UtcToLocalDateTimeConverter : MarkupExtension, IValueConverter
	{
		private UtcToLocalDateTimeConverter _instance;

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return (_instance ?? (_instance = new UtcToLocalDateTimeConverter()));
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!IsInvalidValue(value))
			{
				// ToLocalTime treats a value of Unspecified kind as UTC.
				return ((DateTime)value).ToLocalTime();
			}
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!IsInvalidValue(value))
			{
				return ((DateTime)value).ToUniversalTime();
			}
			return value;
		}

		private static bool IsInvalidValue(object value)
		{
			return ((value == null) || !(value.GetType() == typeof(DateTime)));
		}
	}
}
