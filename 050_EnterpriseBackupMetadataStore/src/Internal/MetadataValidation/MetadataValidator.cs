/*
 * Checks a metadata record's XML against the payload schema and checks that every node typed as
 * DateTime carries a time zone. It returns every error message it finds, so an empty list means
 * the record passed both checks. The schema check runs first because its validation attaches the
 * type information that the date check reads.
 */
using Enterprise.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;

namespace Enterprise.Backup.MetadataStore.Internal.MetadataValidation
{
	internal sealed class MetadataValidator : IMetadataValidator
	{
		#region Declarations

		private readonly XmlSchemaSet _payloadSchemaSet;

		#endregion

		#region Constructors

		public MetadataValidator(XmlSchemaSet payloadSchemaSet)
		{
			_payloadSchemaSet = payloadSchemaSet.GetNotNull("payloadSchemaSet");
		}

		#endregion

		#region Public members

		public IList<string> ValidateMetadata(Metadata metadata)
		{
			var errors = new List<string>();
			var xmlDocument = new XmlDocument
			                  {
			                  	XmlResolver = null,
			                  	Schemas = _payloadSchemaSet
			                  };
			
			// LoadXml throws on XML that is not well formed instead of adding an error to the
			// list.
			xmlDocument.LoadXml(metadata.Xml);

			ValidateBySchema(xmlDocument, errors);
			// Must follow ValidateBySchema; without that validation no node has SchemaInfo, and no
			// date would be checked.
			ValidateDateTimeFields(xmlDocument, errors);

			return errors;
		}

		#endregion

		#region Private members

		private static void ValidateBySchema(XmlDocument xmlDocument, List<string> errors)
		{
			var validationErrors = new List<string>();

			// Messages are added to the result only when the document ends up Invalid, so messages
			// from a document that still validates are dropped.
			xmlDocument.Validate((s, args) => validationErrors.Add(args.Message));

			if (xmlDocument.SchemaInfo.Validity == XmlSchemaValidity.Invalid)
			{
				errors.AddRange(validationErrors);
			}
		}

		/// <summary>
		/// Walks the tree recursively, visiting each node, its attributes and then its children; a
		/// null node ends that branch.
		/// </summary>
		private static void ValidateDateTimeFields(XmlNode node, ICollection<string> errors)
		{
			if (node == null)
			{
				return;
			}

			if (node.SchemaInfo != null && node.SchemaInfo.SchemaType != null && node.SchemaInfo.SchemaType.Datatype != null && node.SchemaInfo.SchemaType.Datatype.ValueType == typeof(DateTime))
			{
				var stringValue = node is XmlAttribute ? node.Value : node.InnerText;
				DateTime dateTime;

				if (!DateTime.TryParse(stringValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out dateTime))
				{
					errors.Add("Invalid DateTime format. Value: " + stringValue);
				}
				else
				{
					// A value with no trailing Z and no offset parses as Unspecified and is
					// reported, while one ending in Z parses as Utc and passes.
					if (dateTime.Kind == DateTimeKind.Unspecified)
					{
						errors.Add("Payload contains datetime values with unspecified time zone. Value: " + dateTime);
					}
				}
			}

			// Attributes are visited as nodes because they carry their own schema type
			// information.
			if (node.Attributes != null)
			{
				foreach (XmlAttribute attribute in node.Attributes)
				{
					ValidateDateTimeFields(attribute, errors);
				}
			}

			foreach (var childNode in node.ChildNodes)
			{
				ValidateDateTimeFields((XmlNode)childNode, errors);
			}
		}

		#endregion
	}
}
