#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

#endregion

namespace Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Provides default behavior for attached TextBox.
    /// </summary>
    public sealed class TextBoxGettingFocusBehavior
    {
        /// <summary>
        /// Represents the SelectAll property.
        /// </summary>
        public static readonly DependencyProperty SelectAllProperty =
            new DependencyPropertyRegisterer<bool, TextBoxBase>("SelectAll")
            {
                DefaultValue = false,
                OnValueChanged = (element, _, newValue) =>
                {
                    // Subscribe/Unsubscribe handlers according to new value.
                    if (newValue)
                    {
                        // Setting true twice attaches the handler twice; the change callback runs
                        // only when the value actually changes, so repeated sets of the same value
                        // do not.
                        element.GotFocus += TextBoxGotFocus;
                    }
                    else
                    {
                        // Removing a handler that was never added is a no-op, so clearing a
                        // never-set property is harmless.
                        element.GotFocus -= TextBoxGotFocus;
                    }
                }
            }.RegisterAttached<TextBoxGettingFocusBehavior>();

        #region Public methods

        /// <summary>
        /// Gets the value of the <see cref="SelectAllProperty"/> property for the specified element.
        /// </summary>
        /// <param name="element">Element to get text on focus behavior setting for.</param>
        /// <returns>The value of the <see cref="SelectAllProperty"/> property.</returns>
        #region [rgn] GetSelectAll Method (1)

        public static bool GetSelectAll(TextBoxBase element)
        {
            return (bool)element.GetValue(SelectAllProperty);
        }
        #endregion

        /// <summary>
        /// Sets the value of the <see cref="SelectAllProperty"/> proeprty for the specified element.
        /// </summary>
        /// <param name="element">Element to set text on focus behavior for.</param>
        /// <param name="value">Property value.</param>
        #region [rgn] SetSelectAll Method (1)

        public static void SetSelectAll(TextBoxBase element, bool value)
        {
            element.SetValue(SelectAllProperty, value);
        }

        #endregion

        #endregion

        // General implementation GotFocus handler.
        #region [rgn] TextBoxGotFocus Method (1)

        private static void TextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            // Preform this action only for valid object.
            TextBoxBase textBox = sender as TextBoxBase;
            // The property is declared for TextBoxBase, but GotFocus is routed and may bubble from
            // another source; the cast guards against that.
            if (textBox == null)
            {
                return;
            }

            // Selection happens on any focus gain, keyboard or mouse; with a mouse click, the
            // click can move the caret afterwards and undo it.
            textBox.SelectAll();
        }

        #endregion
    }
}
