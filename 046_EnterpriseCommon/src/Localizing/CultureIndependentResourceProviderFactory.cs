using System.Globalization;
using System.Reflection;


namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// ResourceProviderFactory that don't use the provided culture (always uses the default one)
    /// </summary>
	public sealed class CultureIndependentResourceProviderFactory : ResourceProviderFactoryBase
	{
		/// <summary>
		/// The culture later given to the factory is ignored; every provider it creates reads the
		/// default resource set.
		/// </summary>
		public CultureIndependentResourceProviderFactory(string baseName, Assembly resourceAssembly)
            : base(baseName, resourceAssembly)
		{
		}

		/// <summary>
		/// Returns the same name for every culture, including null.
		/// </summary>
		protected override string GetResourceManagerName(CultureInfo cultureInfo)
		{
			return this.DefaultResourceManagerName;
		}
	}
}
