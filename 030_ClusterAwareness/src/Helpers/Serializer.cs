using System.Xml;
using System.IO;
using System.Xml.Serialization;
using Enterprise.Common;

namespace ClusterAwareness.Helpers
{
    /// <summary>
    /// Serializes and deserializes a generic type
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class Serializer<T>
    {
        /// <summary>
        /// Serializes an object of a generic type T into an xml document
        /// </summary>
        /// <param name="obj">The object to serialize</param>
        /// <returns>An xml document containing the serialized object</returns>
        public static string SerializeObject(T obj)
        {
            // This is done to serialize the local type (otherwise xsi:type will be attached to the xml).
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces(new[] { new XmlQualifiedName(), new XmlQualifiedName() });

            using (StringWriter textWriter = new StringWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(textWriter, obj, namespaces);

                XmlDocument xmlReader = new XmlDocument();
                xmlReader.LoadXml(textWriter.ToString());

                // Only the root element is returned, which drops the XML declaration that
                // StringWriter emits as UTF-16.
                return xmlReader.DocumentElement.OuterXml;
            }
        }

        /// <summary>
        /// Deserializes an xml into an object of type T
        /// </summary>
        /// <param name="objectXml">The xml data that will be deserialized into an object</param>
        /// <returns>The deserialized object</returns>
        public static T DeserializeObject(string objectXml)
        {
            Guard.CheckNotNull(objectXml, "objectXml");
            using (StringReader textReader = new StringReader(objectXml))
            {
                // A new serializer is built for every call.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                T obj = (T)xmlSerializer.Deserialize(textReader);
                return obj;
            }
        }
    }
}
