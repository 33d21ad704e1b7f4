/*
 * Fills one action pane slot with the actions that fit the rows selected in the active aspect's
 * current page grid. Setting ActiveAspect moves the CurrentSelectionChanged subscription from the
 * previous grid to the new one and applies the new grid's current selection at once, so the slot
 * is correct without waiting for an event. An empty selection writes a fixed title and the shared
 * empty list. Otherwise the provider's actions and a title for one item or for a count go to
 * Target.
 */
using System.Linq;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Lanrodex.Ui.Mmc.Backup.Collections;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public class ContextSlotContentManager : ActionPaneSlotContentManagerBase
    {
        /// <summary>
        /// A single empty collection is shared by every instance and reused for each empty
        /// selection.
        /// </summary>
        private static readonly ObservableReadOnlyCollection<CompositeAction> EmptySelectionActions = new ObservableReadOnlyCollection<CompositeAction>(new CompositeAction[0]);

        private readonly IContextActionsProvider _contextActionsProvider;
        private readonly IResourceProvider _resourceProvider;

        public ContextSlotContentManager(IActionPaneSlot target, IContextActionsProvider contextActionsProvider, IResourceProvider resourceProvider) : base(target)
        {
            AdvancedGuard.CheckValuesNotNull(new {contextActionsProvider, resourceProvider});

            _contextActionsProvider = contextActionsProvider;
            _resourceProvider = resourceProvider;
        }

        public override FilteredBackupDataViewModel ActiveAspect
        {
            get
            {
                return base.ActiveAspect;
            }
            set
            {
                // The previous grid must lose the handler, or its selection changes would keep
                // rewriting this slot after another aspect is active.
                var previous = base.ActiveAspect;
                if (previous != null)
                {
                    previous.CurrentPageData.ViewModel.CurrentSelectionChanged -= DataGridSelectionChanged;
                }

                base.ActiveAspect = value;

                // Unsubscribing first keeps a single handler when the same grid is activated
                // again. The grid of the previously active view was unsubscribed above.
                value.CurrentPageData.ViewModel.CurrentSelectionChanged -= DataGridSelectionChanged;
                value.CurrentPageData.ViewModel.CurrentSelectionChanged += DataGridSelectionChanged;
                // Applies the grid's current selection right away. A null value has already thrown
                // above when its grid was dereferenced.
                DataGridSelectionChanged(value.CurrentPageData.ViewModel.CurrentSelection);
            }
        }

        private void DataGridSelectionChanged(TypedQuarantineMetadata[] currentSelection)
        {
            if (currentSelection.Length == 0)
            {
                PropagateEmptySelectionActions();
                return;
            }

            var actions = _contextActionsProvider.GetAppropriateActionsForObjects(currentSelection);
            // One id is taken per selected item, so the count below equals the number of selected
            // rows.
            var selectedMailboxIds = currentSelection.Select(it => it.MetadataId).ToArray();

            var selectedCount = selectedMailboxIds.Length;
            // Exactly one item gets the single-selection title. Any other count, for example 3, is
            // passed as the format argument of the multiple-selection title.
            Target.DisplayName = selectedCount == 1
                ? _resourceProvider.GetString_Backup_SingleSelectionActionsTitle()
                : string.Format(_resourceProvider.GetString_Backup_MultipleSelectionActionsTitle(), selectedCount);

            // The actions are copied into a new array, so the slot holds a snapshot of the
            // provider's list at this moment.
            Target.Actions = new ObservableReadOnlyCollection<CompositeAction>(actions.ActionsList.ToArray());
        }

        private void PropagateEmptySelectionActions()
        {
            Target.DisplayName = _resourceProvider.GetString_Backup_EmptySelectionActionsTitle();
            Target.Actions = EmptySelectionActions;
        }
    }
}
