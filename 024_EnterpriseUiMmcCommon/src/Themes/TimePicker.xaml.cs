/*
 * Handles focus loss of the spin-control text boxes in the time picker template, where each text
 * box sits in a ContentPresenter whose content is the spin control.
 */
namespace Enterprise.Ui.Mmc.Common.Themes
{
    #region Using

    using System.Windows;
    using System.Windows.Controls;

    using Enterprise.Ui.Mmc.Common.View;

    #endregion

    public sealed partial class TimePicker
    {
        #region Private methods

        private void NumericUpDownTextBoxLostFocus(object sender, RoutedEventArgs unused)
        {
            NumericUpDown.ProcessUpDownTextBoxLostFocus(sender, GetNumericUpDownTemplatedParent);
        }

        #endregion

        #region Private static methods

        private static View.NumericUpDown GetNumericUpDownTemplatedParent(FrameworkElement element)
        {
            var templatedParent = element.TemplatedParent as ContentPresenter;

            // Returns null when the parent is not a ContentPresenter or its content is not a spin
            // control, and that null makes the shared handler stop.
            return (templatedParent != null) ? templatedParent.Content as View.NumericUpDown : null;
        }

        #endregion
    }
}
