/*
 * Builds attached ICommand properties whose change callback is the PropertyChangedHandler of a
 * behaviour object. That behaviour is either created here for a single routed event or passed in
 * by the caller. Every property defaults to null, so no handlers exist until a command is set.
 */
using System.Windows;
using System.Windows.Input;


namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class EventBehaviourFactory
    {
        public static DependencyProperty CreateCommandExecutionEventBehaviour(RoutedEvent routedEvent, string propertyName, System.Type ownerType)
        {
            // A new single-event behaviour is created for each registration, so each property has
            // its own handler table.
            return DependencyProperty.RegisterAttached(propertyName, typeof(ICommand), ownerType, new PropertyMetadata(null, new ExecuteCommandOnRoutedEventBehaviour(routedEvent).PropertyChangedHandler));
        }
        public static DependencyProperty CreateCommandExecutionBehaviour(string propertyName, System.Type ownerType, ExecuteCommandBehaviour behaviour)
        {
            // The caller's behaviour instance is shared by every element that uses this property.
            return DependencyProperty.RegisterAttached(propertyName, typeof(ICommand), ownerType, new PropertyMetadata(null, behaviour.PropertyChangedHandler));
        }


        private sealed class ExecuteCommandOnRoutedEventBehaviour : ExecuteCommandOnRoutedEventsBehaviour
        {
            public ExecuteCommandOnRoutedEventBehaviour(RoutedEvent routedEvent)
            {
                RegisterHandler(routedEvent, EventHandler);
            }

            /// <summary>
            /// The sender is the element the handler was added to, which is where ExecuteCommand
            /// reads the command.
            /// </summary>
            private void EventHandler(object sender, RoutedEventArgs args)
            {
                ExecuteCommand(sender as DependencyObject, args);
            }
        }


    }
}
