namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// A resource provider that holds no resources.
    /// </summary>
    public sealed class EmptyResourceProvider : ResourceProviderBase
    {
        protected override bool FindResource(string resourceName, out object resource)
        {
            resource = null;
            return false;
        }
    }
}
