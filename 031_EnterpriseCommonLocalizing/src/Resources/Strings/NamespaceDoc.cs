namespace Enterprise.Resources.Strings
{
    /// <summary>
    /// The namespace of this assembly (Enterprise.Resources.Strings), which callers import; its
    /// string accessors live in Enterprise.Common.Localizing.EnterpriseResourcesStringsResourceProviderHelper.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
