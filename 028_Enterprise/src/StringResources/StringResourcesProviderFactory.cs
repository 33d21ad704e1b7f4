/*
 * Builds one resource provider factory out of six component factories covering help topics,
 * strings, documents, brand resources and enterprise resources, and hands them to the aggregating
 * base in a fixed array order.
 */
using Enterprise.Common.Localizing;

namespace StringResources
{
  public class StringResourcesProviderFactory
    : ResourceProviderFactoryAggregator
  {
    /// <summary>
    /// Help topics and invariant brand resources use the culture-independent factory. Strings,
    /// documents and brand resources use the localizable factory. Each is found by its resource
    /// manager's base name and its owning assembly.
    /// </summary>
    public StringResourcesProviderFactory()
      : base( new IResourceProviderFactory[]
      {
        new CultureIndependentResourceProviderFactory(
          Properties.HelpTopics.ResourceManager.BaseName, typeof( Properties.HelpTopics ).Assembly ),
        new LocalizableResourceProviderFactory(
          Properties.Resources.ResourceManager.BaseName, typeof( Properties.Resources ).Assembly ),
        new LocalizableResourceProviderFactory(
          Properties.Documents.ResourceManager.BaseName, typeof( Properties.Documents ).Assembly ),
        new LocalizableResourceProviderFactory(
          BrandResources.Properties.Resources.ResourceManager.BaseName, typeof( BrandResources.Properties.Resources ).Assembly ),
        new CultureIndependentResourceProviderFactory(
          BrandResources.Invariant.Properties.Resources.ResourceManager.BaseName, typeof( BrandResources.Invariant.Properties.Resources ).Assembly ),
        new EnterpriseResources.EnterpriseResourcesProviderFactory()
      } )
    { }
  }
}
