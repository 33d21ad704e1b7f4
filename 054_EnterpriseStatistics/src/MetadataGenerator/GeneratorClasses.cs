/*
 * Builds the metadata for statistics components. NameGenerator derives component and table names
 * from StatisticsComponentAttribute. RequestSchemaXmlGenerator writes a "requests" XML document.
 * SchemaVerifier checks requests against their schema type through ReflectionUtility. Both walk
 * the requests through the virtual Verify and GenerateXmlElementFor, and each subclass calls back
 * into the overload for its own type. Generation performs no checks of its own, so verifying is a
 * separate step. MetadataException carries the schema violations raised along the way.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Reflection;
using Enterprise.Common.Reflection;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Statistics.MetadataGenerator
{
    [Serializable]
    public sealed class MetadataException : Exception
    {
        public MetadataException()
        {
        }

        public MetadataException(string message) : base(message)
        {
        }

        public MetadataException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor that a [Serializable] exception needs in order to be
        /// deserialized.
        /// </summary>
        private MetadataException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    public static class NameGenerator
    {
        public static String GenerateComponentName(Type schemaType)
        {
            AdvancedGuard.CheckValuesNotNull(() => schemaType);

            // For a type Foo with no override, the result is "Foo" here and "Foo_table" from
            // GenerateTableName.
            return GetComponentAttribute(schemaType).OverrideComponentName ?? schemaType.Name;
        }

        public static String GenerateTableName(Type schemaType)
        {
            AdvancedGuard.CheckValuesNotNull(() => schemaType);

            return GetComponentAttribute(schemaType).OverrideTableName ?? (schemaType.Name + "_table");
        }

        private static StatisticsComponentAttribute GetComponentAttribute(ICustomAttributeProvider schemaType)
        {
            // Both name methods need StatisticsComponentAttribute on the type; the lambda supplies
            // the InvalidOperationException used when it is missing.
            return schemaType.RequestSingleCustomAttribute<StatisticsComponentAttribute>(() => new InvalidOperationException("attribute StatisticsComponentAttribute is not defined"));
        }
    }

    public static class RequestSchemaXmlGenerator
    {
        public static XDocument GenerateRequestSchema(IEnumerable<Request> requestSchema, Func<Type, String> componentNameGenerator)
        {
            AdvancedGuard.CheckValuesNotNull(() => requestSchema, () => componentNameGenerator);

            var root = new XElement("requests");

            // Each request builds its own element through its GenerateXmlElementFor override.
            foreach (var requestElement in requestSchema.Select(request => request.GenerateXmlElementFor(componentNameGenerator)))
            {
                root.Add(requestElement);
            }

            return new XDocument(root);
        }

        public static XElement GenerateElementFor(TopRequest request, Func<Type, String> componentNameGenerator)
        {
            // request_type 1 marks a top request, and the count is written with the invariant
            // culture so digits do not vary by locale.
            return GenerateElementFor(request, componentNameGenerator, () => new[]{
                        new XElement("request_type", new XText("1")),
                        new XElement("top_name", new XText(request.TopField)),
                        new XElement("top_n", new XText(request.SelectCount.ToString(CultureInfo.InvariantCulture)))});
        }

        public static XElement GenerateElementFor(GroupingRequest request, Func<Type, String> componentNameGenerator)
        {
            // request_type 0 marks a grouping request.
            return GenerateElementFor(request, componentNameGenerator, () => new XObject[]{
                        new XElement("request_type", new XText("0")),
                        new XElement("grouping_keys", new XText(GenerateGroupingFieldsList(request.GroupingFields)))}
            );
        }

        public static XElement GenerateElementFor(Request request, Func<Type, String> componentNameGenerator, Func<IEnumerable<XObject>> mixin)
        {
            // Every request element gets the id attribute, component_name and fixed_keys; the
            // mixin elements are appended after these.
            var result = new XElement("request",
                new XAttribute("id", request.Id),
                new XElement("component_name", new XText(componentNameGenerator(request.SchemaType))),
                new XElement("fixed_keys", new XText(GenerateFixedKeysList(request.FixedFields))));

            foreach (var element in mixin())
            {
                result.Add(element);
            }

            return result;
        }

        /// <summary>
        /// One pair is emitted per value, e.g. Region with values EU and US gives (Region, EU) and
        /// (Region, US).
        /// </summary>
        static IEnumerable<KeyValuePair<String, Object>> FlattenFixedFieldsList(IEnumerable<FixedField> fields)
        {
            foreach (var field in fields)
            {
                foreach (var value in field.Values)
                {
                    yield return new KeyValuePair<String, Object>(field.Name, value);
                }
            }
        }

        static String GenerateFixedKeysList(IEnumerable<FixedField> fixedKeys)
        {
            // The fixed keys become a whole Root document stored as text, e.g.
            // <Root><Region>EU</Region></Root>, so it is escaped inside the outer XML. Field names
            // must be valid XML names.
            return new XDocument(new XElement("Root", FlattenFixedFieldsList(fixedKeys).Select(entry => new XElement(entry.Key, new XText(entry.Value.ToString()))))).ToString();
        }

        static String GenerateGroupingFieldsList(IEnumerable<String> keys)
        {
            // Grouping keys become empty elements, e.g. <Root><Region /></Root>.
            return new XDocument(new XElement("Root", keys.Select(keyName => new XElement(keyName)))).ToString();
        }
    }

    public static class SchemaVerifier
    {
        public static void Verify(IEnumerable<Request> requestSchema)
        {
            // Stops at the first request that fails its checks.
            foreach (var request in requestSchema)
            {
                request.Verify();
            }
        }

        public static void VerifyRequest(GroupingRequest request)
        {
            // The cast selects the base overload; without it this call would bind to itself and
            // recurse forever.
            VerifyRequest(request as Request);

            foreach (var key in request.GroupingFields)
            {
                ReflectionUtility.EnsureSchemaHasKey(request.SchemaType, key);
            }
        }

        public static void VerifyRequest(TopRequest request)
        {
            VerifyRequest(request as Request);

            // The top field must name a property marked Counter or Accumulator.
            ReflectionUtility.EnsureSchemaHasCounterOrAccumulator(request.SchemaType, request.TopField);
        }

        public static void VerifyRequest(Request request)
        {
            ReflectionUtility.EnsureTypeIsSchema(request.SchemaType);

            // Every fixed field must name a property marked Key.
            VerifyFields(request.SchemaType, request.FixedFields);
        }

        static void VerifyFields(Type schemaType, IEnumerable<FixedField> fields)
        {
            foreach (var field in fields)
            {
                ReflectionUtility.EnsureSchemaHasKey(schemaType, field.Name);
            }
        }
    }
}
