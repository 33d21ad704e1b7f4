/*
 * Answers entity lookups from a string dictionary supplied at construction. CanGetValue reports
 * whether the key is present, and GetValue returns the stored string.
 */
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Notifications
{
	public class EntityValueProvider : IEntityValueProvider
	{
		private readonly IDictionary<string, string> _dictionary;

		public EntityValueProvider(IDictionary<string, string> dictionary)
		{
			AdvancedGuard.CheckValuesNotNull(new { dictionary });

			_dictionary = dictionary;
		}

		#region IEntityValueProvider Members

		public bool CanGetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			return _dictionary.ContainsKey(entityName);
		}

		public string GetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			// The indexer throws for a missing key, so callers check CanGetValue first.
			return _dictionary[entityName];
		}

		#endregion
	}
}
