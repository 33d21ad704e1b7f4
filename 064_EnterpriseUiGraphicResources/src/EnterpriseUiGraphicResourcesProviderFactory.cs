using Enterprise.Common.Localizing;

namespace Enterprise.Ui.GraphicResources
{
    /// <summary>
    /// The shared enterprise images and icons (Properties/Resources.resx). They are the same in
    /// every language, so every culture reads the one default set.
    /// </summary>
    public class EnterpriseUiGraphicResourcesProviderFactory : ResourceProviderFactoryBase
    {
        public EnterpriseUiGraphicResourcesProviderFactory()
            : base("Enterprise.Ui.GraphicResources.Properties.Resources", typeof(EnterpriseUiGraphicResourcesProviderFactory).Assembly)
        {
        }
    }
}
