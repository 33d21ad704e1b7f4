/*
 * Runs a command when a Selector raises SelectionChanged, with the SelectionChangedEventArgs as
 * the parameter. The event bubbles, so any element, not only a ListBox, can host the property and
 * react to selectors below it.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class ListBoxBehaviour
    {
        public static readonly DependencyProperty SelectionChangedCommand = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(Selector.SelectionChangedEvent, "SelectionChangedCommand", typeof(ListBoxBehaviour));
        public static void SetSelectionChangedCommand(DependencyObject dependencyObject, ICommand command)
        {
            dependencyObject.SetValue(SelectionChangedCommand, command);
        }
        public static ICommand GetSelectionChangedCommand(DependencyObject dependencyObject)
        {
            // Uses 'as', so any value that is not an ICommand reads back as null.
            return dependencyObject.GetValue(SelectionChangedCommand) as ICommand;
        }
    }
}
