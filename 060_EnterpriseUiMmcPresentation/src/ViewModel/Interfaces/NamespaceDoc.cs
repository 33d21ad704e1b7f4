namespace Enterprise.Ui.Mmc.Presentation.ViewModel.Interfaces
{
    /// <summary>
    /// The view model interfaces, which callers import; they live in Enterprise.Ui.Mmc.Presentation.ViewModel.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
