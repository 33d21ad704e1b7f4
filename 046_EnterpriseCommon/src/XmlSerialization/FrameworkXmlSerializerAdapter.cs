/*
 * Wraps a framework XmlSerializer behind IXmlSerializer; both methods pass the writer or reader
 * straight through, so the framework serializer's output and exceptions reach the caller
 * unchanged.
 */
using System.Xml;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// Serves a System.Xml.Serialization.XmlSerializer as an IXmlSerializer.
    /// </summary>
    internal sealed class FrameworkXmlSerializerAdapter : IXmlSerializer
    {
        private readonly System.Xml.Serialization.XmlSerializer _serializer;

        public FrameworkXmlSerializerAdapter(System.Xml.Serialization.XmlSerializer serializer)
        {
            // A null serializer is rejected here instead of on first use.
            _serializer = Guard.GetNotNull(serializer, "serializer");
        }

        public void Serialize(XmlWriter writer, object obj)
        {
            _serializer.Serialize(writer, obj);
        }

        public object Deserialize(XmlReader reader)
        {
            return _serializer.Deserialize(reader);
        }
    }
}
