namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// This resource provider provide all resources with prefix. E.g. such resource provider could be used
    /// to provide the resources that are shared for GUI but have different IDs in it's resource file - 
    /// we could add the phrase 'GUI_' to all resource IDs and use such resource could for names of view's layout parts 
    /// </summary>
    public class ResourceProviderWithPrefix : ResourceProviderBase
    {
        private readonly string _prefix;
        private readonly IResourceProvider _resourceProvider;

        public ResourceProviderWithPrefix(string prefix, IResourceProvider resourceProvider)
        {
            _prefix = Guard.GetNotNull(prefix, "prefix");
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
        }

        /// <summary>
        /// Asking HasResource first lets a resource that exists but holds null count as found,
        /// rather than treating it as missing.
        /// </summary>
        protected override bool FindResource(string resourceName, out object resource)
        {
            // For example, prefix "GUI_" and name "Title" look up "GUI_Title"; the name without
            // the prefix is never tried here.
            string prefixedResourceName = _prefix + resourceName;
            if (_resourceProvider.HasResource(prefixedResourceName))
            {
                resource = _resourceProvider.GetResource(prefixedResourceName);
                return true;
            }
            resource = null;
            return false;
        }
    }
}
