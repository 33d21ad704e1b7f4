namespace Renvilia.Containers.BusinessRules
{
    /// <summary>
    /// Callers import this namespace; nothing they use from it is left, so it holds this marker
    /// alone and the import still resolves.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
