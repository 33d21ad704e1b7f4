using System.Globalization;
using System.Reflection;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Serves a culture from the set "BaseName.culture" embedded beside the neutral one, falling
    /// back through the parent cultures to the neutral set.
    /// </summary>
    public class LocalizableResourceProviderFactory : ResourceProviderFactoryBase
    {
        public LocalizableResourceProviderFactory(string baseName, Assembly resourceAssembly)
            : base(baseName, resourceAssembly)
        {
        }

        protected override string GetResourceManagerName(CultureInfo cultureInfo)
        {
            for (var culture = cultureInfo; culture != null && !culture.Equals(CultureInfo.InvariantCulture); culture = culture.Parent)
            {
                var name = DefaultResourceManagerName + "." + culture.Name;
                if (ResourceAssembly.GetManifestResourceInfo(name + ".resources") != null)
                {
                    return name;
                }
            }

            return DefaultResourceManagerName;
        }
    }
}
