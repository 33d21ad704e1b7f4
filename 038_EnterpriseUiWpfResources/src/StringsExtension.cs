/*
 * Supplies string resources to XAML, using the enterprise resources provider factory at design
 * time and the default provider otherwise.
 */
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.WpfResources
{
    public sealed class StringsExtension : StringsExtensionBase
    {
        protected override IResourceProviderFactory GetDesignTimeResourceProviderFactory()
        {
            return new EnterpriseResources.EnterpriseResourcesProviderFactory();
        }
    }
}
