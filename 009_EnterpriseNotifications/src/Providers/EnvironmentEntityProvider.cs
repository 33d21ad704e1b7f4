/*
 * Supplies SERVER_NAME and PRODUCT_NAME entities over a base provider. The host name and product
 * name are fetched again on each GetValue call for them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Resources.Brand;

namespace Enterprise.Notifications.Providers
{
	public sealed class EnvironmentEntityProvider : EntityProviderBase
	{
		private const string ProductName = "PRODUCT_NAME";
		private const string ServerName = "SERVER_NAME";

		public EnvironmentEntityProvider(IEntityValueProvider baseProvider, IResourceProvider resourceProvider)
			: base(baseProvider, GetEntityValues(resourceProvider))
		{
		}

		/// <summary>
		/// The parameterless form ends at DefaultEntitiesProvider, so any other name reports
		/// available but throws on GetValue.
		/// </summary>
		public EnvironmentEntityProvider()
			: this(new DefaultEntitiesProvider(), new EmptyResourceProvider())
		{
		}

		private static IDictionary<string, Func<string>> GetEntityValues(IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { resourceProvider });

			// The lambdas capture resourceProvider, so it must stay usable for as long as this
			// provider is used.
			return new Dictionary<string, Func<string>>
			       	{
			       	    {ServerName, () => Dns.GetHostName()},
			       	    {ProductName, () => resourceProvider.GetString_Common_ProductName()}
			       	};
		}
	}
}
