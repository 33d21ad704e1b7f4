/*
 * Keeps every slot manager pointed at the selected backup view model. The constructor subscribes
 * to the given view model's PropertyChanged event. When IsSelected or all properties change and
 * the sender is selected, that sender becomes ActiveAspect. The ActiveAspect setter then hands it
 * to each manager in list order. Deselection on its own never clears the active aspect.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public class BackupActionPaneFacade
    {
        private readonly ReadOnlyCollection<ActionPaneSlotContentManagerBase> _slotManagers;
        private FilteredBackupDataViewModel _activeAspect;

        public BackupActionPaneFacade(ReadOnlyCollection<ActionPaneSlotContentManagerBase> slotManagers,
                                      FilteredBackupDataViewModel backupDataViewModel)
        {
            Guard.CheckNotNull(slotManagers, "slotManagers");
            Guard.CheckNotNull(backupDataViewModel, "backupDataViewModel");

            _slotManagers = slotManagers;
            backupDataViewModel.PropertyChanged += AspectActivated;
        }

        public FilteredBackupDataViewModel ActiveAspect
        {
            get
            {
                return _activeAspect;
            }
            set
            {
                // Reassigning the same instance does nothing, so managers are not notified again
                // and ContextSlotContentManager does not re-read the grid selection.
                if (value == _activeAspect)
                {
                    return;
                }

                _activeAspect = value;
                foreach (var manager in _slotManagers)
                {
                    manager.ActiveAspect = value;
                }
            }
        }

        private void AspectActivated(object sender, PropertyChangedEventArgs args)
        {
            Guard.CheckNotNull(sender, "sender");
            Guard.CheckTrue(sender is FilteredBackupDataViewModel, "Invalid sender type: " + sender.GetType());

            if (!IsActivationChanged(args))
            {
                return;
            }

            var data = (FilteredBackupDataViewModel) sender;
            // Only the view model that is now selected becomes active; a notification that it was
            // deselected is ignored.
            if (!data.IsSelected)
            {
                return;
            }

            ActiveAspect = data;
        }

        private static bool IsActivationChanged(PropertyChangedEventArgs args)
        {
            // A null or empty property name means all properties changed, so IsSelected may have
            // changed as well.
            return string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == "IsSelected";
        }
    }
}
