/*
 * Maps Visibility to bool and back for bindings, with one flag that swaps the direction and one
 * that negates the boolean side. Convert and ConvertBack each pick one of two private helpers
 * based on Inverted, so the same converter class can serve both a Visibility source and a bool
 * source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
    public sealed class VisibilityToBooleanConverter : IValueConverter
    {
        public VisibilityToBooleanConverter()
        {
            // A false boolean maps to Collapsed unless InvisibleState is set to something else,
            // such as Hidden.
            InvisibleState = Visibility.Collapsed;
        }

        /// <summary>
        /// When true, Convert takes a bool and yields a Visibility, and ConvertBack does the
        /// reverse.
        /// </summary>
        public bool Inverted
        {
            get;
            set;
        }

        /// <summary>
        /// XORed into both helpers, so it negates the boolean side in either direction.
        /// </summary>
        public bool Not
        {
            get;
            set;
        }

        public Visibility InvisibleState
        {
            get;
            set;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!Inverted)
            {
                return VisibilityToBool(value);
            }
            return BoolToVisibility(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!Inverted)
            {
                return BoolToVisibility(value);
            }
            return VisibilityToBool(value);
        }

        #endregion

        private object BoolToVisibility(object value)
        {
            if (!(value is bool))
            {
                // Input of the wrong type yields UnsetValue, so the binding uses its fallback
                // instead of throwing.
                return DependencyProperty.UnsetValue;
            }
            // Example: with Not set, false ^ true is true and gives Visible, while true gives
            // InvisibleState.
            return (bool) value ^ Not
                       ? Visibility.Visible
                       : InvisibleState;
        }

        private object VisibilityToBool(object value)
        {
            if (!(value is Visibility))
            {
                return DependencyProperty.UnsetValue;
            }
            // == binds tighter than ^, so with Not clear Visible gives true and Hidden or
            // Collapsed give false.
            return ((Visibility) value) == Visibility.Visible ^ Not;
        }
    }
}
