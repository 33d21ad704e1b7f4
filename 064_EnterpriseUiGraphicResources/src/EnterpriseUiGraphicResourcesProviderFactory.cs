using Enterprise.Common.Localizing;

namespace Enterprise.Ui.GraphicResources
{
    /// <summary>
    /// The shared enterprise images and icons. They are the same in every language, so every
    /// culture reads the one default set.
    /// </summary>
    public class EnterpriseUiGraphicResourcesProviderFactory : ResourceProviderFactoryBase
    {
        public EnterpriseUiGraphicResourcesProviderFactory()
            : base(Properties.Resources.ResourceManager.BaseName, typeof(Properties.Resources).Assembly)
        {
        }
    }
}
