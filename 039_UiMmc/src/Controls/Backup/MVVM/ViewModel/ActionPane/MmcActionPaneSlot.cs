/*
 * Base for action pane slots that turn CompositeAction lists into MMC pane items. Assigning
 * Actions subscribes to the list's change event and runs the subclass's rebuild once. WrapAction
 * then builds a plain action for an entry without children and leaves entries with children to the
 * subclass as groups.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Actions;
using Lanrodex.Ui.Mmc.Backup.Collections;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public abstract class MmcActionPaneSlot : IActionPaneSlot
    {
        private IObservableEnumerable<CompositeAction> _actions;

        public abstract string DisplayName { get; set; }

        public IObservableEnumerable<CompositeAction> Actions
        {
            get { return _actions; }
            set
            {
                // Assigning the same list again adds no second handler and triggers no rebuild.
                if (value == _actions)
                {
                    return;
                }
                _actions = value;
                // Actions must not be set to null, because the event subscription dereferences the
                // value.
                _actions.EnumerableChanged += OnActionsChanged;
                // Running the handler at once makes the pane reflect the new list without waiting
                // for a change event.
                OnActionsChanged(_actions, EventArgs.Empty);
            }
        }

        protected abstract void OnActionsChanged(object sender, EventArgs unused);

        protected MmcActionsPaneItem WrapAction(CompositeAction compositeAction)
        {
            // An action with no children becomes a plain MmcAction. An action with any child
            // becomes a group built by the subclass.
            if (!compositeAction.Children.Any())
            {
                return WrapSimpleAction(compositeAction);
            }
            return WrapGroupAction(compositeAction);
        }

        protected abstract MmcActionsPaneItem WrapGroupAction(CompositeAction compositeAction);

        protected virtual MmcActionsPaneItem WrapSimpleAction(CompositeAction compositeAction)
        {
            Guard.CheckNotNull(compositeAction, "compositeAction");

            var action = new MmcAction();
            action.DisplayName = compositeAction.Name;
            action.Description = compositeAction.Description;
            action.ImageIndex = compositeAction.IconIndex;
            action.Command = compositeAction.Command;

            return action;
        }
    }
}
