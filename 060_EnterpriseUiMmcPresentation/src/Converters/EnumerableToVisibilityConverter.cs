/*
 * Shows an element only when a bound sequence yields at least one item.
 */
using System;
#pragma warning disable 1591
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
	/// <summary>
	/// Converter that returns Visible, if enumerable contains anything and Collapsed otherwise
	/// </summary>
	public sealed class EnumerableToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			// When the target type could hold an IEnumerable itself, such as object, no conversion
			// is made and UnsetValue is returned.
			if (targetType.IsAssignableFrom(typeof (IEnumerable)))
				return DependencyProperty.UnsetValue;

			var enumerable = (IEnumerable) value;

			// Only one MoveNext is called, so at most one item is read from the sequence.
			return enumerable.GetEnumerator().MoveNext() 
				? Visibility.Visible 
				: Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			throw new NotSupportedException();
		}
	}
}
