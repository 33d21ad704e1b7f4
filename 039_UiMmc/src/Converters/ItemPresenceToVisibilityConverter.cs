/*
 * Maps a string collection and a string parameter to Visible when the collection contains the
 * parameter, and otherwise to NotPresentVisibility, which defaults to Collapsed.
 */
namespace Ui.Mmc.Converters {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Data;

  public sealed class ItemPresenceToVisibilityConverter : IValueConverter {
    private Visibility _notPresentVisibility = Visibility.Collapsed;

    public Visibility NotPresentVisibility {
      get {
        return _notPresentVisibility;
      }
      set {
        _notPresentVisibility = value;
      }
    }

    public object Convert(object value, Type targetType,
                          object parameter, System.Globalization.CultureInfo culture) {
      var param = parameter as string;
      var enumerable = value as IEnumerable<string>;
      // If the value is not a string sequence or the parameter is not a string, UnsetValue lets
      // the binding fall back to its default.
      if (enumerable == null || param == null) {
        return DependencyProperty.UnsetValue;
      }
      return enumerable.Contains(param)
               ? Visibility.Visible
               : NotPresentVisibility;
    }

    public object ConvertBack(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture) {
      // One-way only; converting back always throws.
      throw new NotSupportedException();
    }
  }
}
