/*
 * Answers one entity name with a fixed string value, optionally over a base provider that answers
 * the other names.
 */
using Enterprise.Common;

namespace Enterprise.Notifications
{
	public class SingleStringEntityValueProvider : SingleEntityValueProvider<string>
	{
		private readonly string _entityName;

		public SingleStringEntityValueProvider(IEntityValueProvider baseValueProvider, string entityName, string entityValue)
			: base(baseValueProvider, entityValue)
		{
			// Null values are rejected, but an empty string is an accepted value; the name itself
			// must be non-empty.
			AdvancedGuard.CheckValuesNotNull(new { entityValue });
			Guard.CheckNotEmpty(entityName, "entityName");

			_entityName = entityName;
		}

		public SingleStringEntityValueProvider(string entityName, string entityValue)
			: base(entityValue)
		{
			// Same rules as the other constructor; unknown names here reach the dead-end provider
			// and report unavailable.
			AdvancedGuard.CheckValuesNotNull(new { entityValue });
			Guard.CheckNotEmpty(entityName, "entityName");

			_entityName = entityName;
		}

		protected override string TemplateName
		{
			get { return _entityName; }
		}

		protected override string GetTemplateValue(string valueSource)
		{
			return valueSource;
		}
	}
}
