namespace Lanrodex.Ui.Mmc.Common.ViewModel
{
    /// <summary>
    /// The console's shared view models, which callers import; they live in Enterprise.Ui.Mmc.Presentation.ViewModel.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
