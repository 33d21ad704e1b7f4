/*
 * Converts a rule type into a visibility, so that an element shows only when the bound value
 * equals the rule type given as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ui.Mmc.Controls.AvSettings.Converters
{
	[ValueConversion(typeof(Model.RuleType), typeof(Visibility))]
	internal class RuleTypeToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Both value and parameter are unboxed to the enum, so each must be a boxed rule type;
			// a string parameter throws InvalidCastException. Hidden still reserves layout space.
			return (Model.RuleType)value == (Model.RuleType)parameter ? Visibility.Visible : Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return DependencyProperty.UnsetValue;
		}
	}
}
