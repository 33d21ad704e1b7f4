/*
 * Handles a spin control's text box losing focus. It finds the owning spin control, clamps that
 * control's value into range, and then reloads the text box from its binding so the shown text
 * matches the clamped value. The lookup of the owner is passed in, which lets templates that nest
 * the text box differently share this logic.
 */
namespace Enterprise.Ui.Mmc.Common.Themes
{
    #region Using

    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Enterprise.Ui.Mmc.Common.View;

    using Guard = Enterprise.Common.Guard;

    #endregion

    public sealed partial class NumericUpDown
    {
        #region Public methods

        /// <summary>
        /// Calls update target binding after getting updown control from text box via
        /// the numericUpDownControlTemplatedParentRetriever function.
        /// </summary>
        /// <param name="sender">Text box</param>
        /// <param name="numericUpDownControlTemplatedParentRetriever">Function used to retrieve templated parent updown control</param>
        public static void ProcessUpDownTextBoxLostFocus(
            object sender,
            Func<FrameworkElement, View.NumericUpDown> numericUpDownControlTemplatedParentRetriever)
        {
            var element = Guard.GetNotNull(sender as FrameworkElement, "sender should be castable to FrameworkElement");
            var control = numericUpDownControlTemplatedParentRetriever(element);

            if (control == null)
            {
                return;
            }

            // The clamp is applied again before the text is reloaded, so UpdateTarget reads the
            // clamped value.
            control.EnforceValue();

            var bindingExpression = element.GetBindingExpression(TextBox.TextProperty);

            if (bindingExpression == null)
            {
                return;
            }

            bindingExpression.UpdateTarget();
        }

        #endregion

        #region Private methods

        private void NumericUpDownTextBoxLostFocus(object sender, RoutedEventArgs unused)
        {
            // In this template the text box's templated parent is the spin control itself, and a
            // parent of any other type makes the cast throw.
            ProcessUpDownTextBoxLostFocus(sender, element => (View.NumericUpDown)element.TemplatedParent);
        }

        #endregion
    }
}
