/*
 * Base for providers that answer one named entity from a typed source and chain every other name
 * to a base provider. Subclasses supply the entity name and how to turn the source into text.
 * GetValue checks availability first, then either converts the source or delegates. Without a base
 * provider, an internal dead end makes every other name report unavailable.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Notifications
{
	public abstract class SingleEntityValueProvider<TSource> : IEntityValueProvider where TSource : class
	{
		private readonly IEntityValueProvider _baseProvider;

		private readonly TSource _valueSource;

		protected SingleEntityValueProvider(TSource valueSource)
			: this(new DeadEndValueProvider(), valueSource)
		{
		}

		protected SingleEntityValueProvider(IEntityValueProvider baseProvider, TSource valueSource)
		{
			AdvancedGuard.CheckValuesNotNull(new { baseProvider, valueSource });

			_baseProvider = baseProvider;
			_valueSource = valueSource;
		}

		protected abstract string TemplateName { get; }

		#region IEntityValueProvider Members

		public bool CanGetValue(string entityName)
		{
			Guard.CheckNotEmpty(entityName, "entityName");

			// The == comparison is ordinal and case-sensitive; a name equal to TemplateName
			// shadows the same name in the base.
			return entityName == TemplateName || _baseProvider.CanGetValue(entityName);
		}

		public string GetValue(string entityName)
		{
			// An unavailable name throws InvalidOperationException before any delegation, so a
			// base that reports a name unavailable is never asked for its value.
			Guard.CheckTrue<InvalidOperationException>(CanGetValue(entityName),
			                                           () => new InvalidOperationException("can't provide value for this entity: " + entityName));

			if (entityName != TemplateName) return _baseProvider.GetValue(entityName);

			return GetTemplateValue(_valueSource);
		}

		#endregion

		protected abstract string GetTemplateValue(TSource valueSource);

		/// <summary>
		/// Chain terminator: it reports nothing as available and throws if asked for a value.
		/// </summary>
		private sealed class DeadEndValueProvider : IEntityValueProvider
		{
			#region IEntityValueProvider Members

			public bool CanGetValue(string entityName)
			{
				return false;
			}

			public string GetValue(string entityName)
			{
				throw new NotSupportedException();
			}

			#endregion
		}
	}
}
