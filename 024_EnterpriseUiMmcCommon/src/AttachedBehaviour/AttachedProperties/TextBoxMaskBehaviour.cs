#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Enterprise.Ui.Mmc.Common.View;

#endregion

namespace Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties
{

    /// <summary>
    /// Additional features to manage text input for TextBox.
    /// </summary>
    public static class TextBoxMaskBehaviour
    {
        /// <summary>
        /// Represents the InvalidInput event that is raised when the field receives the inadmissible input.
        /// </summary>
        public static readonly RoutedEvent InvalidInputEvent =
            EventManager.RegisterRoutedEvent(
                "InvalidInput", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                typeof(TextBoxMaskBehaviour));

        /// <summary>
        /// Represents the dependency property of the attached text mask for the control.
        /// Determines the form (usually regular expression) of the permissible text.
        /// </summary>
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.RegisterAttached("Mask", typeof(TextMask), typeof(TextBoxMaskBehaviour),
                                                new FrameworkPropertyMetadata(OnMaskChanged));

        /// <summary>
        /// Represents the ToolTip that is used to display an error then the text is masked.
        /// </summary>
        public static readonly DependencyProperty InvalidInputTooltipProperty =
            DependencyProperty.RegisterAttached(
                "InvalidInputTooltip", typeof(ToolTip), typeof(TextBoxMaskBehaviour));
        
        /// <summary>
        /// Represents the action to perform when event InvalidInput is occured.
        /// </summary>
        public static readonly DependencyProperty InvalidInputActionProperty =
            DependencyProperty.RegisterAttached(
                "InvalidInputAction", typeof(InvalidInputAction), typeof(TextBoxMaskBehaviour), new PropertyMetadata(InvalidInputAction.ShowTooltip));

        #region Attached property methods

        /// <summary>
        /// Adds a handler for the InvalidInput attached event that is raised when the entered text did not match the mask.
        /// </summary>
        /// 
        /// <param name="obj">Control that inhoke this event.</param>
        /// <param name="handler">Handler of the event.</param>
        #region [rgn] AddInvalidInputHandler Method

        public static void AddInvalidInputHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            // Preform this action only for valid object.
            UIElement frameworkElement = obj as UIElement;
            // Attached-event accessors must tolerate non-UIElement targets, such as content
            // elements, silently doing nothing.
            if (frameworkElement == null)
            {
                return;
            }

            frameworkElement.AddHandler(InvalidInputEvent, handler);
        }

        #endregion

        /// <summary>
        /// Removes a handler for the InvalidInput attached event that is raised when the entered text did not match the mask.
        /// </summary>
        /// 
        /// <param name="obj">Control that inhoke this event.</param>
        /// <param name="handler">Handler of the event.</param>
        #region [rgn] RemoveInvalidInputHandler Method

        public static void RemoveInvalidInputHandler(DependencyObject obj, RoutedEventHandler handler)
        {
            // Preform this action only for valid object.
            UIElement frameworkElement = obj as UIElement;
            if (frameworkElement == null)
            {
                return;
            }

            frameworkElement.RemoveHandler(InvalidInputEvent, handler);
        }

        #endregion

        /// <summary>
        /// Gets the value of the Mask attached property.
        /// </summary>
        /// <param name="obj">Object assigned with the property.</param>
        #region [rgn] GetMask Method

        public static TextMask GetMask(DependencyObject obj)
        {
            return (TextMask)obj.GetValue(MaskProperty);
        }

        #endregion

        /// <summary>
        /// Sets the value of the Mask attached property.
        /// </summary>
        /// <param name="obj">Object to assign the property to.</param>
        /// <param name="value">Mask value.</param>
        #region [rgn] GetMask Method

        public static void SetMask(DependencyObject obj, TextMask value)
        {
            obj.SetValue(MaskProperty, value);
        }

        #endregion

        /// <summary>
        /// Gets the value of the InvalidInputTooltipProperty attached property.
        /// </summary>
        /// <param name="obj">Object assigned with the property.</param>
        #region [rgn] GetInvalidInputTooltip Method

        public static ToolTip GetInvalidInputTooltip(DependencyObject obj)
        {
            return (ToolTip)obj.GetValue(InvalidInputTooltipProperty);
        }

        #endregion

        /// <summary>
        /// Sets the value of the InvalidInputTooltipProperty attached property.
        /// </summary>
        /// <param name="obj">Object to assign the property to.</param>
        /// <param name="value">InvalidInputTooltipProperty value.</param>
        #region [rgn] GetInvalidInputTooltip Method

        public static void SetInvalidInputTooltip(DependencyObject obj, ToolTip value)
        {
            obj.SetValue(InvalidInputTooltipProperty, value);
        }

        #endregion

        /// <summary>
        /// Gets the value of the InvalidInputActionProperty attached property.
        /// </summary>
        /// <param name="obj">Object assigned with the property.</param>
        #region [rgn] GetInvalidInputTooltip Method

        public static InvalidInputAction GetInvalidInputAction(DependencyObject obj)
        {
            return (InvalidInputAction)obj.GetValue(InvalidInputActionProperty);
        }

        #endregion

        /// <summary>
        /// Sets the value of the InvalidInputActionProperty attached property.
        /// </summary>
        /// <param name="obj">Object to assign the property to.</param>
        /// <param name="value">InvalidInputActionProperty value.</param>
        #region [rgn] GetInvalidInputTooltip Method

        public static void SetInvalidInputAction(DependencyObject obj, InvalidInputAction value)
        {
            obj.SetValue(InvalidInputActionProperty, value);
        }

        #endregion

        #endregion

        #region Implementation

        // Perform actions when TextMask attached property value changed.
        #region [rgn] OnMaskChanged Method (1)

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Preform this action only for valid object.
            TextBox textBox = d as TextBox;
            // Setting the mask on anything but a TextBox has no effect.
            if (textBox == null)
            {
                return;
            }

            // Remove all handlers from the control.
            textBox.PreviewTextInput -= OnTextBoxPreviewTextInput;
            // Unsubscribing first keeps changing from one restricting mask to another from
            // attaching the handlers twice.
            textBox.PreviewKeyDown -= OnTextBoxPreviewKeyDown;
            DataObject.RemovePastingHandler(textBox, OnTextBoxPastingEvent);

            // Subscribe new handlers according to new value.
            TextMask newValue = (TextMask)e.NewValue;

            // TextMask.Any needs no handlers, so switching back to it leaves input unrestricted.
            if (newValue != TextMask.Any)
            {
                textBox.PreviewTextInput += OnTextBoxPreviewTextInput;
                textBox.PreviewKeyDown += OnTextBoxPreviewKeyDown;
                DataObject.AddPastingHandler(textBox, OnTextBoxPastingEvent);
            }

            // Existing text that breaks the new mask is cleared at once, such as "12a" when
            // NaturalNumber is applied.
            ValidateTextBox(textBox);
        }
        #endregion

        // Prevent text entering on space key down.
        #region [rgn] OnTextBoxPreviewKeyDown Method (1)

        private static void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Preform this action only for valid object.
            DependencyObject element = sender as DependencyObject;
            if (element == null)
            {
                return;
            }

            TextMask textMask = GetMask(element);

            switch (textMask)
            {
                case TextMask.Any:
                    break;

                case TextMask.NaturalNumber:
                    // Spaces do not raise PreviewTextInput, so they must be blocked at key-down.
                    // Other keys pass and are checked as text input.
                    e.Handled = e.Key == Key.Space;

                    if (e.Handled)
                    {
                        // Throws if the sender is not a FrameworkElement; the handler is only
                        // attached to TextBox, which is one.
                        RaiseInvalidInputEvent(sender as FrameworkElement);
                    }
                    break;
            }
        }
        #endregion

        private static void RaiseInvalidInputEvent(UIElement sender)
        {
            sender.RaiseEvent(new RoutedEventArgs(InvalidInputEvent, sender));
        }

        // Clear the content if it does not match the mask.
        #region [rgn] OnTextBoxPastingEvent Method (1)

        private static void ValidateTextBox(TextBox textBox)
        {
            // Assigning Text here raises the usual change notifications and bindings, from within
            // a property-change callback.
            if (!ValidateValue(GetMask(textBox), textBox.Text))
            {
                textBox.Text = string.Empty;
            }
        }
        #endregion

        // Check pasted text.
        #region [rgn] OnTextBoxPastingEvent Method (1)

        private static void OnTextBoxPastingEvent(object sender, DataObjectPastingEventArgs e)
        {
            // Preform this action only for valid object.
            TextBox textBox = sender as TextBox;

            Debug.Assert(textBox != null);

            // Get instance of pasted text.
            string value = e.DataObject.GetData(typeof(string)) as string;

            // Only the pasted fragment is checked, not the text it produces, so pasting "5" into
            // "12" passes for NaturalNumber.
            if (ValidateValue(GetMask(textBox), value))
            {
                return;
            }
            
            RaiseInvalidInputEvent(sender as FrameworkElement);

            // Both cancelling the command and marking the event handled are needed to stop the
            // paste and its default handling.
            e.CancelCommand();
            e.Handled = true; ;
        }
        #endregion

        // Check the entered text.
        #region [rgn] OnTextBoxPreviewTextInput Method (1)

        private static void OnTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Preform this action only for valid object.
            TextBox textBox = sender as TextBox;

            Debug.Assert(textBox != null);

            // Each typed fragment is checked alone, so "1" is accepted even where the combined
            // text may not parse.
            if (ValidateValue(GetMask(textBox), e.Text))
            {
                return;
            }

            RaiseInvalidInputEvent(sender as FrameworkElement);

            e.Handled = true;
        }
        #endregion

        // Validate a value by the specific mask.
        #region [rgn] ValidateValue Method (1)

        private static bool ValidateValue(TextMask mask, string value)
        {
            // Null or empty input always passes, so a non-text paste and clearing the box are both
            // allowed.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            switch (mask)
            {
                case TextMask.NaturalNumber:
                    int temp;
                    // int.TryParse accepts a sign and surrounding whitespace and rejects values
                    // beyond Int32, so "-5" passes while "99999999999" fails despite the mask's
                    // name.
                    return int.TryParse(value, out temp);

                case TextMask.FileName:
                    // Get intersection of InvalidFileNameChars and value.
                    IEnumerable<char> intersection = from invalCh in Path.GetInvalidFileNameChars()
                                                     from chr in value
                                                     where invalCh == chr
                                                     select chr;

                    // If intersection is empty, return true;
                    return !intersection.Any();
            }

            // Any and unlisted masks accept everything.
            return true;
        }
        #endregion

        #endregion
    }
}
