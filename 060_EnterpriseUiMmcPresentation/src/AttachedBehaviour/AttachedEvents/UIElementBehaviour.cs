/*
 * Runs a command on each KeyDown of a UIElement, with KeyEventArgs as the parameter. The event is
 * never marked handled, so every key keeps routing whatever the command does.
 */
using System.Windows;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class UIElementBehaviour
    {
        public static readonly DependencyProperty KeyDownCommandProperty = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(UIElement.KeyDownEvent, "KeyDownCommand", typeof(UIElementBehaviour));

        public static void SetKeyDownCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(KeyDownCommandProperty, value);
        }

        public static ICommand GetKeyDownCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(KeyDownCommandProperty);
        }

    }
}
