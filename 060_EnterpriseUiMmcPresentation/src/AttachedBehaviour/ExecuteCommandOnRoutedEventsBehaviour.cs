/*
 * Adds and removes a set of routed-event handlers as one unit when the behaviour is attached to or
 * detached from an element. Subclasses call RegisterHandler in their constructors to fill a table
 * of events and handlers, and can override CheckSender to reject hosts. Attaching then adds each
 * handler in the table to the element, and detaching removes the same delegates.
 */
using System.Collections.Generic;
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour
{
    using System;
    using Enterprise.Common;
    using System.Windows.Input;
    using System.Windows.Controls;

    internal abstract class ExecuteCommandOnRoutedEventsBehaviour : ExecuteCommandBehaviour
    {
        /// <summary>
        /// Keyed by routed event, so each event can have only one handler per behaviour.
        /// </summary>
        private readonly Dictionary<RoutedEvent, RoutedEventHandler> _handlerTable = new Dictionary<RoutedEvent, RoutedEventHandler>();

        protected void RegisterHandler(RoutedEvent routedEvent, RoutedEventHandler handler)
        {
            AdvancedGuard.CheckValuesNotNull(new { routedEvent, handler });
            // Dictionary.Add throws if the same routed event is registered twice.
            _handlerTable.Add(routedEvent, handler);
        }

        protected virtual void CheckSender(DependencyObject sender)
        {

        }
        protected sealed override void AttachBehaviour(DependencyObject sender)
        {
            // Validation runs before any handler is added, so a rejected host gets no handlers.
            // Detaching skips this check.
            CheckSender(sender);
            ApplyBehaviourChange(
                sender,
                (view, routedEvent, handler) => view.AddHandler(routedEvent, handler)
                );
        }

        protected sealed override void DetachBehaviour(DependencyObject sender)
        {
            ApplyBehaviourChange(
                sender,
                (view, routedEvent, handler) => view.RemoveHandler(routedEvent, handler)
                );
        }

        private void ApplyBehaviourChange(DependencyObject sender, Action<UIElement, RoutedEvent, RoutedEventHandler> behaviourChangeApplier)
        {
            UIElement view = sender as UIElement;
            // Elements that are not UIElements, such as ContentElements, are skipped without error
            // and get no handlers.
            if (view == null)
            {
                return;
            }

            foreach (KeyValuePair<RoutedEvent, RoutedEventHandler> handlerInfo in _handlerTable)
            {
                // Handlers are added without handledEventsToo, so they miss events that an earlier
                // handler already marked as handled.
                behaviourChangeApplier(view, handlerInfo.Key, handlerInfo.Value);
            }
        }
    }
}
