namespace EnterpriseResources
{
    using Enterprise.Common.Localizing;

    /// <summary>
    /// Aggregates three resource sources into one lookup: general interface strings, brand-specific
    /// strings, and brand strings that stay the same in every language.
    /// </summary>
    public sealed class EnterpriseResourcesProviderFactory : ResourceProviderFactoryAggregator
    {
		/// <summary>
		/// Each factory reads the named resources from the assembly that defines them.
		/// </summary>
		public EnterpriseResourcesProviderFactory()
			: base(new IResourceProviderFactory[]
				{
					new LocalizableResourceProviderFactory(
						EnterpriseResources.Properties.Resources.ResourceManager.BaseName,
						typeof(EnterpriseResources.Properties.Resources).Assembly),
					new LocalizableResourceProviderFactory(
						Enterprise.BrandResources.Properties.Resources.ResourceManager.BaseName,
						typeof(Enterprise.BrandResources.Properties.Resources).Assembly),
					new LocalizableResourceProviderFactory(
						Enterprise.Resources.Brand.Invariant.Properties.Resources.ResourceManager.BaseName,
						typeof(Enterprise.Resources.Brand.Invariant.Properties.Resources).Assembly)
				})
		{
		}
    }
}
