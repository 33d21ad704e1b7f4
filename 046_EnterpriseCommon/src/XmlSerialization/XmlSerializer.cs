using System.Xml;

// ReSharper disable CheckNamespace
namespace Enterprise.Common.XmlSerialization
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Typed wrapper over an untyped IXmlSerializer. The explicit interface members pass calls
    /// straight through, while the public Serialize and Deserialize first check their XML argument
    /// for null and then work in terms of T.
    /// </summary>
    public class XmlSerializer<T> : IXmlSerializer
    {
        private readonly IXmlSerializer _xmlSerializer;

        public XmlSerializer(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = Guard.GetNotNull(xmlSerializer, "xmlSerializer");
        }


        void IXmlSerializer.Serialize(XmlWriter writer, object obj)
        {
            _xmlSerializer.Serialize(writer, obj);
        }

        object IXmlSerializer.Deserialize(XmlReader reader)
        {
            return _xmlSerializer.Deserialize(reader);
        }

        public void Serialize(XmlWriter writer, T obj)
        {
            Guard.CheckNotNull(writer, "writer");

            _xmlSerializer.Serialize(writer, obj);
        }

        public T Deserialize(XmlReader reader)
        {
            Guard.CheckNotNull(reader, "reader");

            // A result of another type throws InvalidCastException here, while null passes through
            // when T is a reference type.
            return (T) _xmlSerializer.Deserialize(reader);
        }
    }
}
