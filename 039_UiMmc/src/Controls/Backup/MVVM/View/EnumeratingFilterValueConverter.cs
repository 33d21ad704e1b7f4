/*
 * Converts a bound filter value to an int and passes edited values back unchanged; XAML use gets
 * one shared instance.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
	using System;
	using System.Globalization;
	using System.Windows.Data;
	using System.Windows.Markup;

	[ValueConversion(typeof(object), typeof(int))]
	public class EnumeratingFilterValueConverter : MarkupExtension, IValueConverter
	{
		private static EnumeratingFilterValueConverter _instance;

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int val;
			// Parses with NumberStyles.Any in the binding culture, so "1,000" becomes 1000 under
			// en-US; null or unparsable values give null.
			return value != null &&
				int.TryParse(value.ToString(), NumberStyles.Any, culture, out val)
					? (object)val
					: null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return _instance ?? (_instance = new EnumeratingFilterValueConverter());
		}
	}
}
