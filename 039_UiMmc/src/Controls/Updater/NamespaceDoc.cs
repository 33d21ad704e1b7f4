namespace Ui.Mmc.Controls.Updater
{
    /// <summary>
    /// The console's updater controls, which callers import; the updater view models are in Enterprise.Ui.Mmc.Presentation.Controls.Updater.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
