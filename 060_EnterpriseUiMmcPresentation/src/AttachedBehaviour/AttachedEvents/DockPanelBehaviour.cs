/*
 * Runs a command when a validation error is raised on an element or bubbles up to it from a
 * descendant. The event arguments, which are ValidationErrorEventArgs, are passed as the command
 * parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class DockPanelBehaviour
    {
        public static readonly DependencyProperty ValidationErrorCommand = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(System.Windows.Controls.Validation.ErrorEvent, "ValidationErrorCommand", typeof(DockPanelBehaviour));
        public static void SetValidationErrorCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(ValidationErrorCommand, value);
        }
        public static ICommand GetValidationErrorCommand(DependencyObject o)
        {
            // Uses 'as', so any value that is not an ICommand reads back as null.
            return o.GetValue(ValidationErrorCommand) as ICommand;
        }

    }
}
