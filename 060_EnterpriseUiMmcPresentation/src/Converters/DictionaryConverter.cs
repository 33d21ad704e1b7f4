/*
 * Maps a bound key to its value in a ResourceDictionary that is filled from XAML, and maps a value
 * back to its key.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
	/// <summary>
	/// Converts keys to associated values of underlying dictionary
	/// </summary>
	[ValueConversion(typeof (object), typeof (object))]
	public sealed class DictionaryConverter : IValueConverter
	{
		public DictionaryConverter()
		{
			Values = new ResourceDictionary();
		}

		public ResourceDictionary Values { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Values[value];
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Scans the entries linearly with Equals, and the first match wins. First throws when
			// no value matches.
			return Values.OfType<DictionaryEntry>().First(it => it.Value.Equals(value)).Key;
		}
	}
}
