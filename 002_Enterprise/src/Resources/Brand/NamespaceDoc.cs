namespace Enterprise.Resources.Brand
{
    /// <summary>
    /// The namespace of this assembly (Enterprise.Resources.Brand), which callers import; its string
    /// accessors live in Enterprise.Common.Localizing.EnterpriseResourcesBrandResourceProviderHelper.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
