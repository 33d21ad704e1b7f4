#region Using Directives

using System;
using System.Windows;
using System.Windows.Data;

#endregion

namespace Enterprise.Ui.Mmc.Common.Converters
{

    /// <summary>
    /// Provides converter for bool to visibility values.
    /// </summary>
    public sealed class VisibilityToBooleanConverter : IValueConverter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the VisibilityToBooleanConverter.
        /// </summary>
        public VisibilityToBooleanConverter()
        {
            // Collapsed removes the element from layout; set Hidden to keep its space.
            InvisibleState = Visibility.Collapsed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets an inverted state of the object.
        /// </summary>
        public bool Inverted
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a not state of the object.
        /// </summary>
        public bool Not
        {
            get;
            set;
        }

        /// <summary>
        /// Gets an invisible state of the property;
        /// </summary>
        /// <value>The invisible state.</value>
        public Visibility InvisibleState
        {
            get;
            set;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        #region [rgn] Convert Method (1)

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Inverted chooses the direction: false means Visibility to bool, true means bool to
            // Visibility.
            return Inverted ? BoolToVisibility(value) : VisibilityToBool(value);
        }

        #endregion

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        #region [rgn] ConvertBack Method (1)

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Inverted ? VisibilityToBool(value) : BoolToVisibility(value);
        }

        #endregion

        #endregion

        // Convert bool value to visibility.
        #region [rgn] Bool2Visibility Method

        private object BoolToVisibility(object value)
        {
            if (!(value is bool))
            {
                return DependencyProperty.UnsetValue;
            }

            // Not flips the result with XOR. For example, true with Not set yields InvisibleState,
            // and false with Not set yields Visible.
            return (bool)value ^ Not ? Visibility.Visible : InvisibleState;
        }

        #endregion

        // Convert visibility value to bool.
        #region [rgn] Bool2Visibility Method

        private object VisibilityToBool(object value)
        {
            if (!(value is Visibility))
            {
                return DependencyProperty.UnsetValue;
            }

            // Hidden and Collapsed both count as false before Not is applied, so the round trip
            // does not keep which invisible state it was.
            return ((Visibility)value == Visibility.Visible) ^ Not;
        }

        #endregion
    }
}
