/*
 * Turns an enum value into a Visibility by testing it against the member or members named in the
 * string ConverterParameter. Plain enums must match exactly, while [Flags] enums count as present
 * when any bit is shared. Inverted swaps the outcome, and a negative result yields
 * NotPresentVisibility. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;


namespace Enterprise.Ui.Mmc.Presentation.Converters
{
  public sealed class EnumToVisibilityConverter : IValueConverter
  {
    #region Construction

    public EnumToVisibilityConverter()
    {
      // Absent values collapse by default, so they take no layout space unless Hidden is chosen.
      NotPresentVisibility = Visibility.Collapsed;
    }

    #endregion


    #region Properties

    public bool Inverted { get; set; }


    public Visibility NotPresentVisibility { get; set; }

    #endregion


    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var parameterString = parameter as string;

      var valueType = value.GetType();

      // A non-string parameter or a value that does not parse as its enum type gives UnsetValue.
      if (parameterString == null || !IsValidEnumValue(valueType, value))
      {
        return DependencyProperty.UnsetValue;
      }


      var requiredValue = Enum.Parse(valueType, parameterString);


      // With Inverted set, a present value yields NotPresentVisibility and an absent one yields
      // Visible.
      var visibility = InvertIfNeeded(CheckForPresence(requiredValue, value)) ? Visibility.Visible : NotPresentVisibility;


      return visibility;
    }


    public object ConvertBack(object value, Type targetType, object parameter,
      CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    #endregion


    #region Private Methods

    private static bool CheckForPresence(object requiredValue, object inValue)
    {
      // Non-flag enums need an exact match; [Flags] enums go on to a bitwise test.
      if (!IsFlaggedEnumeration(inValue.GetType()))
      {
        return inValue.Equals(requiredValue);
      }


      var numericValue = System.Convert.ToUInt64(inValue);

      var numericRequiredValue = System.Convert.ToUInt64(requiredValue);


      // Example: value Read|Write (1|2 = 3) and parameter "Write" (2) give 3 & 2 = 2, so the value
      // is present. A parameter of value 0 never matches.
      var setupAsRequired = (numericValue & numericRequiredValue) != 0;

      return setupAsRequired;
    }


    private static bool IsFlaggedEnumeration(ICustomAttributeProvider type)
    {
      return type.IsDefined(typeof(FlagsAttribute), false);
    }


    private static bool IsValidEnumValue(Type valueType, object value)
    {
      // A combined flags value is not a defined member, so IsDefined alone would reject it.
      if (Enum.IsDefined(valueType, value))
      {
        return true;
      }


      try
      {
        // A combined value's ToString form, such as a comma list of names, parses back, which lets
        // such values through.
        Enum.Parse(valueType, value.ToString());

        return true;
      }
      catch (ArgumentException)
      {
        return false;
      }
    }


    private bool InvertIfNeeded(bool value)
    {
      return Inverted ? !value : value;
    }

    #endregion
  }
}
