/*
 * Tests a bound number for zero, optionally inverted, and serves as its own markup extension.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
	/// <summary>
	/// Converter that returns true if value is equal to zero
	/// </summary>
	[ValueConversion(typeof (object), typeof (object))]
	public sealed class IsZeroConverter : MarkupExtension, IValueConverter
	{
		private static IsZeroConverter _instance;

		public bool Inverted { get; set; }

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// Non-inverted uses share one lazily created instance. An inverted one returns itself
			// so that its Inverted setting is kept.
			return Inverted ? this : _instance ?? (_instance = new IsZeroConverter());
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Equality binds before XOR. Value 0 gives true, or false when Inverted; value 5 gives
			// false, or true when Inverted.
			return System.Convert.ToInt64(value, culture) == 0 ^ Inverted;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
