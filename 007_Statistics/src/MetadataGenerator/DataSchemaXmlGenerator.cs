/*
 * Builds an XML description of the statistics schema: a root "statsformat" element with one
 * "component" element per schema type, holding that type's grouping thresholds, one element per
 * public property, and its table name. GenerateDataSchema checks its arguments and, for each type,
 * fetches the type's grouping list from the GroupingSchema indexer before handing it to
 * GenerateElementFor. Each property is passed to ReflectionUtility.DispatchProperty, which selects
 * the enum, integer or string handler. Enum keys also list their public static fields as items.
 * Component and table names come from the functions the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

using Enterprise.Common;
using Enterprise.Statistics;
using Enterprise.Statistics.MetadataGenerator;

namespace Statistics.MetadataGenerator
{
	/// <summary>
	/// Generates XML document for statistics generation.
	/// </summary>
	public static class DataSchemaXmlGenerator
	{
		/// <summary>
		/// Generates data schema for the statistics.
		/// </summary>
		/// <param name="schemaTypes">All database statistics types.</param>
		/// <param name="grouping">Grouping information for schema types.</param>
		/// <param name="generateComponentName">Function that generates component name for the specified type.</param>
		/// <param name="generateTableName">Function that generates table name for the specified type.</param>
		/// <returns>Data schema.</returns>
		public static XDocument GenerateDataSchema(
			IEnumerable<Type> schemaTypes,
			GroupingSchema grouping,
			Func<Type, string> generateComponentName,
			Func<Type, string> generateTableName)
		{
			Guard.CheckNotNull(schemaTypes, "schemaTypes");
			Guard.CheckNotNull(grouping, "grouping");
			Guard.CheckNotNull(generateComponentName, "generateComponentName");
			Guard.CheckNotNull(generateTableName, "generateTableName");

			// XElement enumerates the lazy Select while it is being constructed, so the grouping
			// lookups run here. A type with no entry in the grouping schema makes the indexer
			// throw MetadataException before any document is returned.
			return new XDocument(
				new XElement(
					"statsformat",
					schemaTypes.Select(
						type => GenerateElementFor(type, grouping[type], generateComponentName, generateTableName))));
		}

		#region Private methods

		private static XElement GenerateElementFor(
			Type type,
			IEnumerable<GroupingItem> groupingList,
			Func<Type, string> generateComponentName,
			Func<Type, string> generateTableName)
		{
			// The type is checked before its name functions or properties are used, so a rejected
			// type produces no component element.
			ReflectionUtility.EnsureTypeIsSchema(type);

			// Thresholds are written as whole minutes, and the int cast truncates any fraction: a
			// threshold of 90 seconds has TotalMinutes 1.5 and is written as "1". The "storing"
			// attribute is written in lowercase, as "true" or "false", instead of using
			// bool.ToString, which would give "True".
			return new XElement(
				"component",
				new XAttribute("name", generateComponentName(type)),
				new XElement(
					"grouping",
					groupingList.Select(
						groupingItem =>
						new XElement(
							"item",
							new XAttribute("storing", groupingItem.SaveToDatabase ? "true" : "false"),
							new XText(
								((int)groupingItem.Threshold.TotalMinutes).ToString(CultureInfo.InvariantCulture))))),
				type.GetProperties().Select(property => GenerateElementFor(property)),
				new XElement("table_name", generateTableName(type)));
		}

		private static XElement GenerateElementFor(PropertyInfo property)
		{
			// The delegates are passed in the order enum, integer, string. Which property types
			// reach which handler is decided inside DispatchProperty.
			return ReflectionUtility.DispatchProperty<XElement>(
				property, GenerateElementForEnum, GenerateElementForInteger, GenerateElementForString);
		}

		private static XElement GenerateElementForString(PropertyInfo property)
		{
			ReflectionUtility.EnsurePropertyIsKey(property);
			return new XElement("key", new XAttribute("name", property.Name), new XAttribute("type", "string"));
		}

		private static XElement GenerateElementForInteger(PropertyInfo property)
		{
			// An integer property becomes an "accumulator" element if it carries
			// AccumulatorAttribute and a "counter" element otherwise, with the property name as
			// the element's text.
			ReflectionUtility.EnsurePropertyIsCounterOrAccumulator(property);
			return new XElement(
				Attribute.IsDefined(property, typeof(AccumulatorAttribute)) ? "accumulator" : "counter",
				new XText(property.Name));
		}

		/// <summary>
		/// Enum properties must also pass the key check. Their element then gets one "item" child
		/// for each public static field of the enum type, which means one child per enum member.
		/// </summary>
		private static XElement GenerateElementForEnum(PropertyInfo property)
		{
			ReflectionUtility.EnsurePropertyIsKey(property);

			return new XElement(
				"key",
				new XAttribute("name", property.Name),
				new XAttribute("type", "enum"),
				property.PropertyType.GetFields(BindingFlags.Public | BindingFlags.Static).Select(
					field => GenerateElementFor(field)));
		}

		/// <summary>
		/// GetValue(null) reads a static field, and the value is unboxed straight to int, so this
		/// needs an enum whose underlying type is int. A member Foo with value 3 gives an item
		/// element named Foo with the text 3.
		/// </summary>
		private static XElement GenerateElementFor(FieldInfo field)
		{
			return new XElement(
				"item", new XAttribute("name", field.Name), new XText(((int)field.GetValue(null)).ToString(CultureInfo.InvariantCulture)));
		}
		#endregion
	}
}
