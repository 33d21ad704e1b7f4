/*
 * Lets XAML bind ICommands to control input through attached properties. MouseDoubleClickCommand
 * runs its command on a double-click. Action runs one command on a double-click or on the Return
 * key, through a private behaviour that registers both handlers. In each case the command is read
 * from the element the handler is attached to, and it runs only if CanExecute accepts the routed
 * event arguments passed as parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class ControlBehaviour
    {
        /// <summary>
        /// The double-click arguments become the command parameter, and the event is not marked
        /// handled, so it keeps routing.
        /// </summary>
        public static readonly DependencyProperty MouseDoubleClickCommandProperty = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(Control.MouseDoubleClickEvent, "MouseDoubleClickCommand", typeof(ControlBehaviour));
        public static void SetMouseDoubleClickCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(MouseDoubleClickCommandProperty, value);
        }
        public static ICommand GetMouseDoubleClickCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(MouseDoubleClickCommandProperty);
        }

        /// <summary>
        /// One ActionBehaviour instance serves every element that sets Action, and each element's
        /// own property value decides which command runs.
        /// </summary>
        public static readonly DependencyProperty ActionProperty = EventBehaviourFactory.CreateCommandExecutionBehaviour(
            "Action",
            typeof(ControlBehaviour),
            new ActionBehaviour()
            );
        public static void SetAction(DependencyObject o, ICommand value)
        {
            o.SetValue(ActionProperty, value);
        }
        public static ICommand GetAction(DependencyObject o)
        {
            return (ICommand)o.GetValue(ActionProperty);
        }

        private sealed class ActionBehaviour : ExecuteCommandOnRoutedEventsBehaviour
        {
            public ActionBehaviour()
            {
                RegisterHandler(Control.MouseDoubleClickEvent, MouseDoubleClickEventHandler);
                RegisterHandler(UIElement.KeyDownEvent, KeyKeyDownEventHandler);
            }

            private void MouseDoubleClickEventHandler(object sender, RoutedEventArgs args)
            {
                // Marked handled before the command runs, so the double-click counts as consumed
                // even when CanExecute refuses it.
                args.Handled = true;
                ExecuteCommand(sender as DependencyObject, args);
            }

            private void KeyKeyDownEventHandler(object sender, RoutedEventArgs args)
            {
                // KeyDownEvent always carries KeyEventArgs, so the cast holds; keys other than
                // Return are ignored, and Return is not marked handled.
                KeyEventArgs keyArgs = (KeyEventArgs)args;
                if (keyArgs.Key == Key.Return)
                {
                    ExecuteCommand(sender as DependencyObject, args);
                }
            }
        }
    }
}
