/*
 * Loads an XML payload, validates it against the payload schema set and throws with all collected
 * messages if it is invalid. It then evaluates XPath queries to values typed by the schema
 * information that validation attached to each node.
 */
using Enterprise.Common;
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Enterprise.Backup.MetadataStore.Internal.Helpers
{
	internal sealed class XpathEvaluator
	{
		private readonly XmlDocument _xmlDocument;

		public XpathEvaluator(string xml, XmlSchemaSet payloadSchemaSet)
		{
			Guard.CheckNotNull(payloadSchemaSet, "payloadSchemaSet");
            Guard.CheckNotNull(xml, "xml");

			// A null XmlResolver keeps loading from fetching external resources.
			this._xmlDocument = new XmlDocument
			                    {
			                    	XmlResolver = null,
			                    	Schemas = payloadSchemaSet
			                    };
			this._xmlDocument.LoadXml(xml);

			var metadataErrors = new StringBuilder();
			
			// Validate attaches SchemaInfo to each node, which EvaluateXpath needs to find a
			// node's data type. The messages are collected so the exception can list every error.
			_xmlDocument.Validate((s, args) => metadataErrors.AppendLine(args.Message));

			if (_xmlDocument.SchemaInfo.Validity == XmlSchemaValidity.Invalid)
			{
				throw new ApplicationException("XML document doesn't match to the xml schema. Errors: " + metadataErrors);
			}
		}

		public object EvaluateXpath(string xpath)
		{
			Guard.CheckNotNull(xpath, "xpath");

			var node = _xmlDocument.SelectSingleNode(xpath);

			// Returns null when nothing matches or when the node has no schema simple type with a
			// value type.
			if(node == null || node.SchemaInfo == null || node.SchemaInfo.SchemaType == null || node.SchemaInfo.SchemaType.Datatype == null || node.SchemaInfo.SchemaType.Datatype.ValueType == null)
			{
				return null;
			}

			var stringValue = node is XmlAttribute ? node.Value : node.InnerText;
			var type = node.SchemaInfo.SchemaType.Datatype.ValueType;
			// DateTime values are parsed with RoundtripKind and converted to UTC, so a time
			// written as 10:00 with offset +02:00 comes back as 08:00 UTC. Other types use the
			// schema datatype's own parser.
			var convertedValue = type == typeof (DateTime)
			                     	? DateTime.Parse(stringValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime()
			                     	: node.SchemaInfo.SchemaType.Datatype.ParseValue(stringValue, _xmlDocument.NameTable, node.CreateNavigator());

			return convertedValue;
		}
	}
}
