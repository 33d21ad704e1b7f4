/*
 * Lets callers check the version of a serialized subset held as a string. It wraps the text in an
 * XmlReader and passes that reader to the serializer's reader-based check.
 */
using System.IO;
using System.Xml;
using Enterprise.Common;

namespace Enterprise.Configuration.Storage
{
    public static class SubsetSerializerExtensions
    {
        /// <summary>
        /// Cheks serialized subset version match
        /// </summary>            
        public static bool CheckSubsetVersion(this ISubsetSerializer subsetSerializer, string serializedSubset)
        {
            AdvancedGuard.CheckValuesNotNull(subsetSerializer, serializedSubset);
            // Both readers are disposed when the check returns, so the serializer must not keep
            // the reader.
            using (var stringReader = new StringReader(serializedSubset))
            using (var xmlReader = XmlReader.Create(stringReader))
            {
                return subsetSerializer.CheckSubsetVersion(xmlReader);
            }
        }
    }
}
