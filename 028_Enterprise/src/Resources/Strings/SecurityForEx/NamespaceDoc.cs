namespace Resources.Strings.SecurityForEx
{
    /// <summary>
    /// The product's strings namespace, which callers import; its string accessors live in
    /// Enterprise.Common.Localizing.ResourcesStringsResourceProviderHelper.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
