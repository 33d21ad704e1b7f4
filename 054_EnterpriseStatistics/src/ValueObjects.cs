/*
 * Value objects that describe statistics requests. Request holds the schema type, id and fixed
 * fields, and defers Verify and XML generation to subclasses. GroupingRequest adds grouping field
 * names and sends both calls to the GroupingRequest overloads in SchemaVerifier and
 * RequestSchemaXmlGenerator. FixedField pairs a key name with its values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Enterprise.Statistics.MetadataGenerator;
using Enterprise.Common;

namespace Enterprise.Statistics
{
    public sealed class FixedField
    {
        public FixedField(String name, IEnumerable<Object> values)
        {
            AdvancedGuard.CheckValuesNotNull(() => name, () => values);

            Name = name;
            // The sequence is stored as given and enumerated later, when the XML is generated.
            Values = values;
        }

        public String Name { get; private set; }

        public IEnumerable<Object> Values { get; private set; }
    }

    public sealed class GroupingRequest : Request
    {
        #region public members

        public GroupingRequest(Type schemaType, String id, IEnumerable<FixedField> fixedFields, IEnumerable<String> groupingFields) : base(schemaType, id, fixedFields)
        {
            // Grouping fields are checked for being key properties only when Verify runs.
            GroupingFields = Guard.GetNotNull(groupingFields, "groupingFields");
        }

        public IEnumerable<String> GroupingFields { get; private set; }

        #endregion

        #region Request overrides

        protected internal override void Verify()
        {
            // Since this is a GroupingRequest, the call binds to the GroupingRequest overload.
            SchemaVerifier.VerifyRequest(this);
        }

        protected internal override XElement GenerateXmlElementFor(Func<Type, String> componentNameGenerator)
        {
            // Binds to the overload that adds request_type 0 and grouping_keys.
            return RequestSchemaXmlGenerator.GenerateElementFor(this, componentNameGenerator);
        }
        #endregion
    }

    public abstract class Request
    {
        #region public members

        public Type SchemaType { get; private set; }

        public String Id { get; private set; }

        public IEnumerable<FixedField> FixedFields { get; private set; }

        #endregion
        #region internal members

        protected Request(Type schemaType, String id, IEnumerable<FixedField> fixedFields)
        {
            // Only nulls are rejected here; the schema and field names are checked later by
            // Verify.
            AdvancedGuard.CheckValuesNotNull(() => schemaType, () => id, () => fixedFields);

            SchemaType = schemaType;
            Id = id;
            FixedFields = fixedFields;
        }

        protected internal abstract void Verify();

        protected internal abstract XElement GenerateXmlElementFor(Func<Type, String> componentNameGenerator);
        #endregion
    }
}
