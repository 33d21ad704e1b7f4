namespace Ui.Mmc.ViewModel.ActionPane
{
    /// <summary>
    /// The console's action-pane view models, which callers import; the backup views' actions are in Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
