/*
 * Base for providers that resolve their own entities first, then the server and product names,
 * then the given base provider. It does this by placing an environment provider beneath the
 * supplied values.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Notifications.Providers
{
	public abstract class CommonInformationEntityProviderBase : EntityProviderBase
	{
		protected CommonInformationEntityProviderBase(IEntityValueProvider baseProvider, IResourceProvider resourceProvider,
																IDictionary<string, System.Func<string>> values)
			: base(new EnvironmentEntityProvider(baseProvider, resourceProvider), values)
		{
		}
	}
}
