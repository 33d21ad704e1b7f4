/*
 * Gives XAML an ImageSource markup extension whose design-time images come from the graphic
 * resources provider factory.
 */
using System.Windows.Media;
using System.Windows.Markup;
using Enterprise.Common.Localizing;
using Enterprise.Ui.GraphicResources;

namespace Enterprise.Ui.WpfResources
{
    [MarkupExtensionReturnType(typeof(ImageSource))]
    public sealed class ImagesExtension : ImagesMarkupExtensionBase
    {
        protected override IResourceProviderFactory GetDesignTimeResourceProviderFactory()
        {
            // A new factory is built on every design-time lookup.
            return new EnterpriseUiGraphicResourcesProviderFactory();
        }
    }
}
