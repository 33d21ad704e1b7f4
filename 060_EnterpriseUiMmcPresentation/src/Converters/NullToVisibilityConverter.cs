/*
 * One-way WPF converter that turns null and non-null values into Visibility. IsInverted flips
 * which case is visible, and InvisibleMode chooses Collapsed or Hidden for the other case.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
  [ValueConversion(typeof(object), typeof(Visibility))]
  public sealed class NullToVisibilityConverter : IValueConverter
  {
    public NullToVisibilityConverter()
    {
      InvisibleMode = Visibility.Collapsed;
    }

    public Visibility InvisibleMode { get; set; }
    public bool IsInverted { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // For example, with defaults a null value gives Collapsed and any object gives Visible. With
      // IsInverted true, null gives Visible and an object gives InvisibleMode.
      return (IsInverted && value == null) || (!IsInverted && value != null) ? Visibility.Visible : InvisibleMode;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
