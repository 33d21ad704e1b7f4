/*
 * Describes one indexed field, and each of its four values is serialized as an XML attribute
 * rather than as a child element.
 */
using System.Xml.Serialization;

namespace Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema
{
    public class IndexedField
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string XPathSelectQuery { get; set; }
        [XmlAttribute] public string DatabaseFieldType { get; set; }
        [XmlAttribute] public int MaxLength { get; set; }
    }
}
