using System;
using Enterprise.Common;
using System.Xml;

namespace ClusterAwareness.Helpers
{
    /// <summary>
    /// The Serialization class transforms generic type T into xml string
    /// and back to its original form
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObjectSerialization<T> where T : class
    {
        /// <summary>
        /// Serializes a given object into file
        /// </summary>
        /// <param name="obj">The object to serialize</param>
        /// <param name="targetPath">The file path to save the serialization</param>
        public static void Serialize(T obj, string targetPath)
        {
            // A null obj reaches XmlSerializer as is.
            Guard.CheckNotEmpty(targetPath, "targetPath");
            XmlDocument writer = new XmlDocument();
            // The serialized text is reloaded and saved through XmlDocument, so the file gets a
            // declaration and XmlDocument's formatting.
            writer.LoadXml(Serializer<T>.SerializeObject(obj));
            writer.Save(targetPath);
        }

        /// <summary>
        /// Deserializes a file into an object of generic type T
        /// </summary>
        /// <param name="targetPath">The file path to read the object from</param>
        /// <returns>The deserialized object</returns>
        public static T Deserialize(string targetPath)
        {
            Guard.CheckNotEmpty(targetPath, "targetPath");
            XmlDocument reader = new XmlDocument();
            // Turning off the resolver stops external entities and DTDs from being fetched while
            // the file loads.
            reader.XmlResolver = null;

            try
            {
                reader.Load(targetPath);
            }
            catch (Exception objectExc)
            {
                Console.WriteLine(objectExc.ToString());
                return default(T);
            }
            return Serializer<T>.DeserializeObject(reader.InnerXml);
        }
    }
}
