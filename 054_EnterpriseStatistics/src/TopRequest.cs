/*
 * A request that selects the top entries of a component by one field. The schema type, id and
 * fixed fields go to the base Request, and the class adds the field to rank by and how many
 * entries to select. Verification and XML generation pass the object to SchemaVerifier and
 * RequestSchemaXmlGenerator.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Enterprise.Common;
using Enterprise.Statistics.MetadataGenerator;

namespace Enterprise.Statistics
{
    public sealed class TopRequest : Request
    {
        public TopRequest(
            Type schemaType,
            string id,
            IEnumerable<FixedField> fixedFields,
            string topField,
            int selectCount)
            : base(schemaType, id, fixedFields)
        {
            // Only topField is null-checked here; the other arguments go to the base constructor.
            AdvancedGuard.CheckValuesNotNull(topField);

            TopField = topField;
            SelectCount = selectCount;
        }

        #region Properties
        /// <summary>
        /// Gets the name of the top field.
        /// </summary>
        public string TopField { get; private set; }

        /// <summary>
        /// Gets the top quantity to be selected.
        /// </summary>
        public int SelectCount { get; private set; }
        #endregion

        #region overrides

        protected internal override void Verify()
        {
            SchemaVerifier.VerifyRequest(this);
        }

        /// <summary>
        /// The component name generator maps the schema type to the component name used in the
        /// generated element.
        /// </summary>
        protected internal override XElement GenerateXmlElementFor(Func<Type, string> componentNameGenerator)
        {
            return RequestSchemaXmlGenerator.GenerateElementFor(this, componentNameGenerator);
        }
        #endregion
    }
}
