using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Creates providers over the resources embedded in an assembly under a base name; which
    /// resource set serves a culture is chosen by GetResourceManagerName.
    /// </summary>
    public abstract class ResourceProviderFactoryBase : IResourceProviderFactory
    {
        private readonly string _baseName;
        private readonly Assembly _resourceAssembly;

        protected ResourceProviderFactoryBase(string baseName, Assembly resourceAssembly)
        {
            if (baseName == null)
            {
                throw new ArgumentNullException("baseName");
            }

            if (resourceAssembly == null)
            {
                throw new ArgumentNullException("resourceAssembly");
            }

            _baseName = baseName;
            _resourceAssembly = resourceAssembly;
        }

        /// <summary>
        /// The name of the culture-neutral resource set.
        /// </summary>
        protected string DefaultResourceManagerName
        {
            get { return _baseName; }
        }

        protected Assembly ResourceAssembly
        {
            get { return _resourceAssembly; }
        }

        public IResourceProvider CreateResourceProvider(CultureInfo cultureInfo)
        {
            return new ResourceManagerResourceProvider(new ResourceManager(GetResourceManagerName(cultureInfo), _resourceAssembly));
        }

        protected virtual string GetResourceManagerName(CultureInfo cultureInfo)
        {
            return DefaultResourceManagerName;
        }
    }
}
