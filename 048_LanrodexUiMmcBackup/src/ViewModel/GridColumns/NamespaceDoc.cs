namespace Lanrodex.Ui.Mmc.Backup.ViewModel.GridColumns
{
    /// <summary>
    /// The backup grid's column view models, which callers import; the columns are described by Lanrodex.Ui.Mmc.Backup.Model.BackupColumnDescriptor.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
