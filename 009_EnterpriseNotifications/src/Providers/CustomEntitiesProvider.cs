/*
 * Resolves entities from a dictionary of value functions. Names the dictionary lacks fall back to
 * a base provider. Values are computed on each GetValue call, not cached.
 */
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Notifications.Providers
{
	public sealed class CustomEntitiesProvider : IEntityValueProvider
	{
		private readonly IEntityValueProvider _baseProvider;
		private readonly IDictionary<string, System.Func<string>> _valueProviders;

		public CustomEntitiesProvider(IEntityValueProvider baseProvider, IDictionary<string, System.Func<string>> valueProviders)
		{
			_baseProvider = Guard.GetNotNull(baseProvider, "baseProvider");
			_valueProviders = Guard.GetNotNull(valueProviders, "valueProviders");
		}

		#region IEntityValueProvider Members

		public bool CanGetValue(string entityName)
		{
			// Dictionary keys are checked first; the base is asked only when the dictionary has no
			// entry.
			return _valueProviders.ContainsKey(entityName) || _baseProvider.CanGetValue(entityName);
		}

		public string GetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			System.Func<string> provider;
			// A dictionary hit wins even if the base could also answer, and the function is
			// invoked anew on every call.
			if (_valueProviders.TryGetValue(entityName, out provider)) return provider();

			return _baseProvider.GetValue(entityName);
		}

		#endregion
	}
}
