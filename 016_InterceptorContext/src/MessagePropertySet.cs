/*
 * A snapshot of an object's public instance properties as name and string pairs, passed across
 * COM. The constructor serializes each property by reflection. ApplyTo writes values back by name
 * into a target. ExtractChangedProperties compares against an updated object and keeps only the
 * values that differ. Strings, bools, longs and nullable DateTimes use fixed text forms; other
 * types go through the XML serializer provider, so serializing and deserializing must match for
 * each type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

namespace InterceptorContext
{
	[Guid("465853C2-D80F-4908-A8B1-65E31A39B721")]
	[ComVisible(true)]
	public struct MessagePropertySet
	{
		/// <summary>
		/// Private, so callers reach the pairs only through ApplyTo, ExtractChangedProperties and
		/// ToString.
		/// </summary>
		private readonly MessageProperty[] _properties;

		/// <summary>
		/// ctor. Public properties being extracted from <paramref name="source"/> and being stored.
		/// </summary>
		/// <param name="source">Cannot be null.</param>
		/// <param name="xmlSerializerProvider">Cannot be null.</param>
		public MessagePropertySet(object source, IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(source, xmlSerializerProvider);
			// Each property's getter runs once here; the pairs keep the order that reflection
			// returns.
			_properties = GetProperties(source)
				.Select(propertyInfo => new MessageProperty
				{
					Id = propertyInfo.Name, 
					Value = SerializeProperty(propertyInfo, source, xmlSerializerProvider)
				})
				.ToArray();
		}

		/// <summary>
		/// Wraps the given array without copying it; EmptySet and ExtractChangedProperties use it.
		/// </summary>
		private MessagePropertySet(MessageProperty[] properties)
		{
			_properties = properties;
		}

		/// <summary>
		/// A default-constructed struct has a null array; it is treated as empty.
		/// </summary>
		private MessageProperty[] Properties
		{
			get { return _properties ?? new MessageProperty[0]; }
		}

		public static MessagePropertySet EmptySet
		{
			// Each call returns a new set with its own empty array.
			get { return new MessagePropertySet(new MessageProperty[0]); }
		}

		/// <summary>
		/// Found properties being applied to <paramref name="target"/>.
		/// </summary>
		/// <param name="target">Cannot be null.</param>
		/// <param name="xmlSerializerProvider">Cannot be null.</param>
		/// <returns>Updated target.</returns>
		public object ApplyTo(object target, IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(target, xmlSerializerProvider);
			// Stored names that are absent on the target are skipped, and so are target properties
			// without a setter. ToDictionary throws ArgumentException if two target properties
			// share a name, such as overloaded indexers.
			var targetPropertiesTable = GetPropertiesTable(target);
			foreach (var sourceProperty in Properties.Where(sourceProperty => targetPropertiesTable.ContainsKey(sourceProperty.Id)))
			{
				var targetProperty = targetPropertiesTable[sourceProperty.Id];
				if (targetProperty.CanWrite)
				{
					var serializedValue = sourceProperty.Value;
					targetProperty.SetValue(target, DeserializeProperty(serializedValue, targetProperty, xmlSerializerProvider), null);
				}
			}
			return target;
		}

		/// <summary>
		/// Compares the properties with eponymous properties of <paramref name="updatedMessage"/> and returns all the changed ones.
		/// </summary>
		/// <param name="updatedMessage">Cannot be null.</param>
		/// <param name="xmlSerializerProvider">Cannot be null.</param>
		public MessagePropertySet ExtractChangedProperties(object updatedMessage, IXmlSerializerProvider xmlSerializerProvider)
		{
			// Only names present on both sides are compared, and the comparison is of serialized
			// strings. Example: a stored Subject of "A" and an updated Subject of "B" give a set
			// holding {Subject: B}. Properties that exist only on updatedMessage are ignored.
			AdvancedGuard.CheckValuesNotNull(updatedMessage, xmlSerializerProvider);
			var targetPropertiesTable = GetPropertiesTable(updatedMessage);
			return new MessagePropertySet(
				Properties
					.Where(property => targetPropertiesTable.ContainsKey(property.Id))
					.Select(property => new
					{
						property,
						serializedTargetPropertyValue = SerializeProperty(targetPropertiesTable[property.Id], updatedMessage, xmlSerializerProvider)
					})
					.Where(_ => !Equals(_.serializedTargetPropertyValue, _.property.Value))
					.Select(_ => new MessageProperty
					{
						Id = _.property.Id,
						Value = _.serializedTargetPropertyValue
					})
					.ToArray()
			);
		}

		public override string ToString()
		{
			// A default-constructed struct has no properties, giving "{}".
			var properties = Properties;
			// Items are joined with "; ", e.g. "{{Subject: Hi}; {To: x}}".
			var itemStrings = properties.Select(item => item.ToString());
			return "{" +
				   (itemStrings.Any() ? properties.Select(item => item.ToString()).Aggregate((accumulate, item) => accumulate + "; " + item) : String.Empty)
				   + "}";
		}

		/// <summary>
		/// Reads the value through the getter and tries the fixed formats first. Otherwise it asks
		/// the provider for a serializer matching the declared property type.
		/// </summary>
		private static string SerializeProperty(PropertyInfo propertyInfo, object source, IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(propertyInfo, source, xmlSerializerProvider);
			var propertyValue = propertyInfo.GetValue(source, null);
			string result;
			if (TrySerializeAdhoc(propertyInfo.PropertyType, propertyValue, out result))
			{
				return result;
			}
			var serializer = xmlSerializerProvider.GetXmlSerializer(propertyInfo.PropertyType);
			return serializer.Serialize(propertyValue);
		}

		/// <summary>
		/// The choice depends on the declared type, not the runtime value. Example: a bool true
		/// gives "1", a null DateTime? gives an empty string, and any other DateTime? gives its
		/// Ticks as decimal text.
		/// </summary>
		private static bool TrySerializeAdhoc(Type propertyType, object propertyValue, out string result)
		{
			if (propertyType == typeof (string))
			{
				result = (string) propertyValue;
				return true;
			}
			if (propertyType == typeof (bool))
			{
				result = (bool) propertyValue ? "1" : "0";
				return true;
			}
			if (propertyType == typeof (long))
			{
				result = propertyValue.ToString();
				return true;
			}
			if (propertyType == typeof (DateTime?))
			{
				result = propertyValue == null ? String.Empty : ((DateTime)propertyValue).Ticks.ToString();
				return true;
			}
			result = null;
			return false;
		}

		/// <summary>
		/// This reverses TrySerializeAdhoc. For bool, only "1" means true. long.Parse throws on
		/// empty or non-numeric text. A DateTime? comes back with Kind Unspecified, since only
		/// Ticks were stored.
		/// </summary>
		private static bool TryDeserializeAdhoc(Type propertyType, string serializedProperty, out object result)
		{
			if (propertyType == typeof(string))
			{
				result = serializedProperty;
				return true;
			}
			if (propertyType == typeof(bool))
			{
				result = serializedProperty == "1";
				return true;
			}
			if (propertyType == typeof(long))
			{
				result = long.Parse(serializedProperty);
				return true;
			}
			if (propertyType == typeof(DateTime?))
			{
				result = string.IsNullOrEmpty(serializedProperty) ? (DateTime?)null : new DateTime(long.Parse(serializedProperty));
				return true;
			}
			result = null;
			return false;
		}

		private static object DeserializeProperty(string serializedValue, PropertyInfo propertyInfo, IXmlSerializerProvider xmlSerializerProvider)
		{
			// serializedValue is not checked because null is valid here, for example for a null
			// string or an empty DateTime?.
			AdvancedGuard.CheckValuesNotNull(propertyInfo, xmlSerializerProvider);
			object result;
			if (TryDeserializeAdhoc(propertyInfo.PropertyType, serializedValue, out result))
			{
				return result;
			}
			var serializer = xmlSerializerProvider.GetXmlSerializer(propertyInfo.PropertyType);
			return serializer.Deserialize(serializedValue);
		}

		private static IDictionary<string, PropertyInfo> GetPropertiesTable(object source)
		{
			return GetProperties(source).ToDictionary(propertyInfo => propertyInfo.Name);
		}

		private static IEnumerable<PropertyInfo> GetProperties(object source)
		{
			// Uses the runtime type, so public properties that the declared type lacks are
			// included too.
			return source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
		}
	}
}
