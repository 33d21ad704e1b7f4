using System.Collections.Generic;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// A resource provider built on one lookup: a name that is not found throws on GetResource.
    /// </summary>
    public abstract class ResourceProviderBase : IResourceProvider
    {
        public object GetResource(string resourceName)
        {
            object resource;
            if (!FindResource(resourceName, out resource))
            {
                throw new KeyNotFoundException("Resource '" + resourceName + "' is not found.");
            }

            return resource;
        }

        public bool HasResource(string resourceName)
        {
            object resource;
            return FindResource(resourceName, out resource);
        }

        protected abstract bool FindResource(string resourceName, out object resource);
    }
}
