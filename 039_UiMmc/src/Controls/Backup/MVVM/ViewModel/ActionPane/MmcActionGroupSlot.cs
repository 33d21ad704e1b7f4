/*
 * A slot backed by an MMC action group. Its display name reads and writes the group's own name.
 * Whenever its action list is set or changes, it rebuilds the group's items by wrapping each
 * action. Nested groups get their own slot that shares the same refresher, which runs after each
 * rebuild so the owner can update.
 */
using System;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Actions;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public class MmcActionGroupSlot : MmcActionPaneSlot
    {
        private readonly MmcActionGroup _actionGroup;
        private readonly Action<IActionPaneSlot> _refresher;

        public MmcActionGroupSlot(MmcActionGroup actionGroup, Action<IActionPaneSlot> refresher)
        {
            Guard.CheckNotNull(actionGroup, "actionGroup");
            Guard.CheckNotNull(refresher, "refresher");

            _actionGroup = actionGroup;
            _refresher = refresher;
        }

        /// <summary>
        /// With no owner to notify, a refresher that does nothing is used.
        /// </summary>
        public MmcActionGroupSlot(MmcActionGroup actionGroup)
            : this(actionGroup, action => {})
        {
        }

        public override string DisplayName
        {
            get
            {
                return _actionGroup.DisplayName;
            }
            set
            {
                 _actionGroup.DisplayName = value;
            }
        }

        protected override void OnActionsChanged(object sender, EventArgs unused)
        {
            var actionsPaneItems = _actionGroup.Items;
            // The items are cleared and then refilled from Actions in order, so the group mirrors
            // the current list exactly.
            actionsPaneItems.Clear();

            foreach (var action in Actions)
            {
                actionsPaneItems.Add(WrapAction(action));
            }
            // The owner is told after the items are rebuilt, so it sees the finished group.
            _refresher(this);
        }

        protected override MmcActionsPaneItem WrapGroupAction(CompositeAction compositeAction)
        {
            var group = new MmcActionGroup { DisplayName = compositeAction.Name, Description = compositeAction.Description };
            // Setting Actions on the child slot fills the new group immediately. The handler it
            // attaches to the children collection keeps the slot reachable.
            var slot = new MmcActionGroupSlot(group, _refresher) { Actions = compositeAction.Children };

            return group;
        }
    }
}
