/*
 * Action pane exposing one context slot whose name and actions are settable.
 */
using Lanrodex.Ui.Mmc.Backup.Collections;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public interface IBackupActionPane
    {
        IActionPaneSlot ContextSlot { get; }
    }
}
