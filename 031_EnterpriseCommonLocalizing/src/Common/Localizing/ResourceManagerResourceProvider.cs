using System.Globalization;
using System.Resources;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Reads the resources of one resource manager; the culture is already chosen by the resource
    /// manager name, so the invariant set of that name is read.
    /// </summary>
    internal sealed class ResourceManagerResourceProvider : ResourceProviderBase
    {
        private readonly ResourceManager _resourceManager;

        public ResourceManagerResourceProvider(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        protected override bool FindResource(string resourceName, out object resource)
        {
            resource = _resourceManager.GetObject(resourceName, CultureInfo.InvariantCulture);
            return resource != null;
        }
    }
}
