namespace Enterprise.Ui.Mmc.ErrorPresenting
{
    /// <summary>
    /// Callers import this namespace for the error presenter, which stands in Enterprise.Ui.Mmc;
    /// it holds this marker alone so the import resolves.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
