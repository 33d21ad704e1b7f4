/*
 * Maps an enum value to true or false according to whether it equals the member named in the
 * string ConverterParameter, and maps true back to that member. It also serves as a XAML markup
 * extension that hands out a single shared instance.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;


namespace Enterprise.Ui.Mmc.Presentation.Converters
{
  public sealed class EnumToBooleanConverter : MarkupExtension, IValueConverter
  {
    #region Overrides of MarkupExtension

    /// <summary>
    /// Every markup use yields the same static instance, so no converter is allocated per binding.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return Instance;
    }

    #endregion


    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var parameterString = parameter as string;

      // A non-string parameter or an undefined enum value yields UnsetValue, so the binding falls
      // back instead of showing a wrong state.
      if (parameterString == null || !Enum.IsDefined(value.GetType(), value))
      {
        return DependencyProperty.UnsetValue;
      }


      var parameterValue = Enum.Parse(value.GetType(), parameterString);


      return parameterValue.Equals(value);
    }


    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only true maps back; false or a non-bool returns UnsetValue, so a deselection leaves the
      // source property as it was.
      if ((value as bool?).GetValueOrDefault() != true)
      {
        return DependencyProperty.UnsetValue;
      }


      var parameterString = parameter as string;
      return parameterString == null ? DependencyProperty.UnsetValue : Enum.Parse(targetType, parameterString);
    }

    #endregion


    #region Private Fields and Constants

    private static readonly EnumToBooleanConverter Instance = new EnumToBooleanConverter();

    #endregion
  }
}
