namespace Lanrodex.Ui.Mmc.Backup.Forms
{
    /// <summary>
    /// The namespace of the backup views' WinForms dialogs, which callers import; the dialogs they
    /// show are the framework's own (SaveFileDialog).
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
