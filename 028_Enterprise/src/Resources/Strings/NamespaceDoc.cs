namespace Resources.Strings
{
    /// <summary>
    /// The namespace of this assembly (Resources.Strings), which callers import; its string
    /// accessors live in Enterprise.Common.Localizing.ResourcesStringsResourceProviderHelper.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
