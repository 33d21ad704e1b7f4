/*
 * Publishes actions for the selected objects through the MMC selection data of a control host.
 * Action lists are wrapped into items held by an internal MmcActionsPane, whose View is the host's
 * action pane item collection. After each rebuild or name change, Refresh pushes the current
 * selection back into the selection data and marks it as single or multiple. Nested groups use
 * MmcActionGroupSlot with Refresh as their refresher, so changes deeper in the tree also update
 * the host.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.Actions;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;
using Microsoft.ManagementConsole;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    class MmcSelectedObjectActionsSlot : MmcActionPaneSlot
    {
        private string _displayName;
        private readonly IMmcSelectionData _selectionData;
        private readonly MmcActionsPane _mmcActionPane = new MmcActionsPane();
        private readonly Func<IEnumerable<object>> _selectionGetter;

        public MmcSelectedObjectActionsSlot(IMmcSelectionData selectionData, Func<IEnumerable<object>> selectionGetter)
        {
            AdvancedGuard.CheckValuesNotNull(new {selectionData, selectionGetter});
            // The host must provide action pane items, since the internal pane's View is bound to
            // them below.
            Guard.CheckNotNull(selectionData.ActionsPaneItems,
            () => new ContractViolationException("MmcSelectedObjectActionsSlot: IMmcControlHost does not provide a properly formed Action Pane!"));

            _selectionData = selectionData;
            _displayName = _selectionData.DisplayName;
            _selectionGetter = selectionGetter;
            _mmcActionPane.View = selectionData.ActionsPaneItems;
        }

        public override string DisplayName
        {
            get
            {
                return _selectionData.DisplayName;
            }
            set
            {
                // The comparison uses the name cached at construction or last set here. An equal
                // value skips both the write and the refresh.
                if (_displayName == value)
                {
                    return;
                }
                
                _displayName = value;
                _selectionData.DisplayName = value;
                Refresh(this);
            }
        }

        public string HelpTopic
        {
            get
            {
                return _selectionData.HelpTopic;
            }
            set
            {
                _selectionData.HelpTopic = value;
            }
        }

        protected override void OnActionsChanged(object sender, EventArgs unused)
        {
            // Select is lazy: the wrapping runs when the ObservableCollection constructor
            // enumerates it, and each change produces a new collection that replaces the old one.
            var actionPaneItems = Actions.Select(action => WrapAction(action));

            _mmcActionPane.ViewModel = new ObservableCollection<MmcActionsPaneItem>(actionPaneItems);
            Refresh(this);
        }

        protected override MmcActionsPaneItem WrapGroupAction(CompositeAction compositeAction)
        {
            var group = new MmcActionGroup { DisplayName = compositeAction.Name, Description = compositeAction.Description };
            // Passing Refresh means a change inside a nested group also re-publishes the selection
            // to the host.
            var slot = new MmcActionGroupSlot(group, Refresh);
            slot.Actions = compositeAction.Children;

            return group;
        }

        private void Refresh(IActionPaneSlot unused)
        {
            // A null selection is rejected with a ContractViolationException and never reaches
            // Update.
            var selections = Guard.GetNotNull(_selectionGetter(), () => new ContractViolationException("_selectionGetter should return a non-null array of objects."));
            // Skip(1).Any() is true only for two or more objects. Zero or one object gives Single,
            // and three objects give Multiple.
            var selectionMode = selections.Skip(1).Any() ? SelectionMode.Multiple : SelectionMode.Single;

            _selectionData.Update(selections, selectionMode, Enumerable.Empty<Guid>(), null);
        }
    }
}
