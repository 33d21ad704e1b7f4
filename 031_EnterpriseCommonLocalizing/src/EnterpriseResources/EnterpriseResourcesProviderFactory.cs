/*
 * Combines three localizable resource sets into one provider factory by handing the aggregator
 * base class one factory each for this assembly's resources, the brand resources and the brand
 * invariant resources.
 */
namespace EnterpriseResources
{
    using Enterprise.Common.Localizing;

    public sealed class EnterpriseResourcesProviderFactory : ResourceProviderFactoryAggregator
    {
		/// <summary>
		/// The brand assembly is loaded by name while this constructor runs, so construction throws
		/// if that assembly cannot be found.
		/// </summary>
		public EnterpriseResourcesProviderFactory()
			: base(new IResourceProviderFactory[]
				{
					new LocalizableResourceProviderFactory(
						EnterpriseResources.Properties.Resources.ResourceManager.BaseName,
						typeof(EnterpriseResources.Properties.Resources).Assembly),
					new LocalizableResourceProviderFactory(
						// 002 (Enterprise.Resources.Brand) builds on this part, so its set is named here, not referenced.
						"Enterprise.BrandResources.Properties.Resources",
						System.Reflection.Assembly.Load("Enterprise.Resources.Brand")),
					new LocalizableResourceProviderFactory(
						Enterprise.Resources.Brand.Invariant.Properties.Resources.ResourceManager.BaseName,
						typeof(Enterprise.Resources.Brand.Invariant.Properties.Resources).Assembly)
				})
		{
		}
    }
}
