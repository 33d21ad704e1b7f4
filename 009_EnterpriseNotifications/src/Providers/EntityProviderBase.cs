/*
 * Base for providers defined by a dictionary of value functions over a base provider. Every lookup
 * first checks that the name is non-empty, then delegates to an internal CustomEntitiesProvider,
 * so dictionary entries override the base.
 */
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Notifications.Providers
{
	public abstract class EntityProviderBase : IEntityValueProvider
	{
		private readonly CustomEntitiesProvider _customProvider;

		protected EntityProviderBase(IEntityValueProvider baseProvider, IDictionary<string, System.Func<string>> values)
		{
			Guard.CheckNotNull(baseProvider, "baseProvider");
			Guard.CheckNotNull(values, "values");

			// The layered provider is created once and reused for every lookup.
			_customProvider = new CustomEntitiesProvider(baseProvider, values);
		}

		#region IEntityValueProvider Members

		public bool CanGetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			return _customProvider.CanGetValue(entityName);
		}

		public string GetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			return _customProvider.GetValue(entityName);
		}

		#endregion
	}
}
