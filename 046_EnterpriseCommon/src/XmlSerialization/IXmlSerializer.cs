/*
 * Serializes an object to an XmlWriter and reads one back from an XmlReader.
 */
using System.Xml;

namespace Enterprise.Common.XmlSerialization
{
    public interface IXmlSerializer
    {
        void Serialize(XmlWriter writer, object obj);

        object Deserialize(XmlReader reader);
    }
}
