/*
 * One-way WPF converter that yields true when the bound value is null or its ToString() is empty.
 * ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
  [ValueConversion(typeof(object), typeof(bool))]
  public sealed class IsNullOrEmptyConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // For example, "" gives true, while 0 gives false because its text is "0".
      return value == null || string.IsNullOrEmpty(value.ToString());
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
