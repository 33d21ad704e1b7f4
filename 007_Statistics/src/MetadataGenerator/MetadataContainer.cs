/*
 * Holds the data, grouping and request schemas together with their XML forms, all fixed at
 * construction. The constructor null-checks each input, verifies the request schema, then
 * generates the data schema XML and the request schema XML. Both generators use NameGenerator's
 * naming functions, so component names agree between the two documents. The setters are private,
 * so every property keeps its constructor value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Enterprise.Common;
using Enterprise.Statistics;
using Enterprise.Statistics.MetadataGenerator;
using Statistics.MetadataGenerator;

namespace Statistics.MetadataGenerator
{
	/// <summary>
	/// A container for all possible Exchange statistics metadata.
	/// </summary>
	public class MetadataContainer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataContainer"/> class.
		/// </summary>
		/// <param name="dataSchema">Data schema.</param>
		/// <param name="groupingSchema">Grouping schema.</param>
		/// <param name="requestSchema">Request schema.</param>
		public MetadataContainer(
			IEnumerable<Type> dataSchema,
			GroupingSchema groupingSchema,
			IEnumerable<Request> requestSchema)
		{
			this.DataSchema = dataSchema.GetNotNull("dataSchema");
			this.GroupingSchema = groupingSchema.GetNotNull("groupingSchema");
			this.RequestSchema = requestSchema.GetNotNull("requestSchema");

			// Verification runs before either document is generated, so if it throws, no XML is
			// built.
			SchemaVerifier.Verify(requestSchema);

			// Every type in dataSchema needs an entry in groupingSchema, otherwise this call
			// throws MetadataException.
			this.DataSchemaXml =
				DataSchemaXmlGenerator.GenerateDataSchema(
					dataSchema, groupingSchema, NameGenerator.GenerateComponentName, NameGenerator.GenerateTableName);
			this.RequestSchemaXml =
				RequestSchemaXmlGenerator.GenerateRequestSchema(requestSchema, NameGenerator.GenerateComponentName);
		}

		public IEnumerable<Type> DataSchema
		{
			get;
			private set;
		}

		public GroupingSchema GroupingSchema
		{
			get;
			private set;
		}

		public IEnumerable<Request> RequestSchema
		{
			get;
			private set;
		}

		public XDocument DataSchemaXml
		{
			get;
			private set;
		}

		public XDocument RequestSchemaXml
		{
			get;
			private set;
		}
	}
}
