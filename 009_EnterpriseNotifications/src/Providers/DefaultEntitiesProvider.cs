/*
 * Terminal fallback that claims every entity is available, but throws ArgumentException naming the
 * entity whenever a value is actually requested.
 */
using System;

namespace Enterprise.Notifications.Providers
{
	public sealed class DefaultEntitiesProvider : IEntityValueProvider
	{
		#region IEntityValueProvider Members

		public bool CanGetValue(string entityName)
		{
			return true;
		}

		public string GetValue(string entityName)
		{
			throw new ArgumentException(string.Format("Entity with name {0} not found.", entityName));
		}

		#endregion
	}
}
