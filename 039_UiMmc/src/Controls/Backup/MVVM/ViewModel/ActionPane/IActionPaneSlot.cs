/*
 * A named action pane slot holding an observable sequence of CompositeAction items.
 */
using Lanrodex.Ui.Mmc.Backup.Collections;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    public interface IActionPaneSlot
    {
        string DisplayName { get; set; }

        IObservableEnumerable<CompositeAction> Actions { get; set; }
    }
}
