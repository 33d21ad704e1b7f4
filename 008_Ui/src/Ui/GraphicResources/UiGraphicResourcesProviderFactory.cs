/*
 * Builds one provider factory from two sources, this assembly's culture-independent
 * Properties.Resources and the Enterprise UI graphics factory, and hands them to
 * ResourceProviderFactoryAggregator in that listed order.
 */
using System.Reflection;
using Enterprise.Common.Localizing;
using Enterprise.Common;

namespace Ui.GraphicResources
{
    public class UiGraphicResourcesProviderFactory : ResourceProviderFactoryAggregator
    {
        public UiGraphicResourcesProviderFactory()
            : base(new IResourceProviderFactory[]
            {
                new CultureIndependentResourceProviderFactory(Properties.Resources.ResourceManager.BaseName, typeof(Properties.Resources).Assembly),
                new Enterprise.Ui.GraphicResources.EnterpriseUiGraphicResourcesProviderFactory()
            })
        {
        }
    }
}
