/*
 * Wraps an inner XML serializer so that each subset document is a configuration root element
 * carrying a version attribute, with the subset's own XML inside. Serialize writes that envelope
 * around the inner output. Deserialize skips to the first element, consumes the envelope start
 * tag, lets the inner serializer read the content and then consumes the end tag.
 * CheckSubsetVersion reads only the root element and compares its version attribute with the value
 * this class writes.
 */
using System.Xml;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Реализует ISubsetSerialisator для стандартного сериализатора в Xml; добавляет обертку в
    /// тэг configuration (обязателен по правилу именования настроек).
    /// </summary>
    public sealed class XmlSubsetSerializer : ISubsetSerializer
    {
        private const string ConfigurationNodeName = "configuration";
        private const string VersionAttributeName = "version";
        /// <summary>
        /// Written by Serialize and the only value CheckSubsetVersion accepts.
        /// </summary>
        private const string DefaultConfigurationVersion = "1.0";

        private readonly IXmlSerializer _xmlSerializer;

        public XmlSubsetSerializer(IXmlSerializer xmlSerializer)
        {
            AdvancedGuard.CheckValuesNotNull(xmlSerializer);
            _xmlSerializer = xmlSerializer;
        }

        #region IXmlSubsetSerializer Members

        public void Serialize([Implicit("Serialize")] XmlWriter writer, object subset)
        {
            AdvancedGuard.CheckValuesNotNull(writer, subset);

            writer.WriteStartDocument();
            writer.WriteStartElement(ConfigurationNodeName);
            writer.WriteStartAttribute(VersionAttributeName);
            // WriteValue on the open attribute sets its value, giving an opening configuration tag
            // with version 1.0.
            writer.WriteValue(DefaultConfigurationVersion);
            writer.WriteEndAttribute();                            

            // The subset's XML is written after the attribute is closed and before the envelope's
            // end tag, so it becomes content of the configuration element.
            _xmlSerializer.Serialize(writer, subset);

            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        public object Deserialize([Implicit("Serialize")] XmlReader subsetXmlReader)
        {
            AdvancedGuard.CheckValuesNotNull(subsetXmlReader);

            // Moves past the XML declaration and any other leading nodes so the reader stands on
            // the root. ReadStartElement then throws XmlException if that element is not named
            // configuration.
            ReadFirstElement(subsetXmlReader);
            subsetXmlReader.ReadStartElement(ConfigurationNodeName);
            var result = _xmlSerializer.Deserialize(subsetXmlReader);
            // If the reader is not on the envelope's end tag after the inner serializer returns,
            // this throws XmlException.
            subsetXmlReader.ReadEndElement();

            return result;
        }

        /// <summary>
        /// Checks subset version
        /// </summary>
        /// <param name="subsetXmlReader">subset reader </param>
        public bool CheckSubsetVersion(XmlReader subsetXmlReader)
        {
            AdvancedGuard.CheckValuesNotNull(subsetXmlReader);
            // Malformed XML is reported as a version mismatch rather than as an exception.
            try
            {
                ReadFirstElement(subsetXmlReader);
                // A root with another name, or no element at all, counts as a mismatch.
                if (subsetXmlReader.Name != ConfigurationNodeName)
                {
                    return false;
                }

                var currentVersion = subsetXmlReader.GetAttribute(VersionAttributeName);
                // GetAttribute gives null when the attribute is missing, and null never equals the
                // default version, so such a root fails the check.
                return currentVersion == DefaultConfigurationVersion;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Advances the reader until it stands on an element node; a reader already on an element
        /// is left in place.
        /// </summary>
        private static void ReadFirstElement(XmlReader subsetXmlReader)
        {
            // On a reader with no element, Read returns false at the end and NodeType stays None,
            // so the loop stops there.
            while (subsetXmlReader.NodeType != XmlNodeType.Element)
            {
                if (!subsetXmlReader.Read())
                {
                    break;
                }
            }
        }
    }
}
