/*
 * Base class for objects that fill a single action pane slot. The constructor fixes the slot and
 * rejects null. Subclasses can override the ActiveAspect setter to react when a different backup
 * view model becomes active.
 */
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public abstract class ActionPaneSlotContentManagerBase
    {
        protected ActionPaneSlotContentManagerBase(IActionPaneSlot target)
        {
            Guard.CheckNotNull(target, "target");

            Target = target;
        }

        public IActionPaneSlot Target
        {
            get;
            private set;
        }

        public virtual FilteredBackupDataViewModel ActiveAspect
        {
            get;
            set;
        }
    }
}
