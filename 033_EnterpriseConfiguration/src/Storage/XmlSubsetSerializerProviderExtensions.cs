/*
 * String-level helpers over the serializer provider: each call creates a serializer for the
 * relevant type and converts a subset to or from XML text.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Helpers;

namespace Enterprise.Configuration.Storage
{
    public static class XmlSubsetSerializerProviderExtensions
    {
        public static object DeserializeSubset(this IXmlSubsetSerializerProvider xmlSubsetSerializerProvider,
                                               Type subsetInterface, string subsetXml)
        {
            AdvancedGuard.CheckValuesNotNull(subsetInterface);
            Guard.CheckNotEmpty(subsetXml, "subsetXml");

            // The serializer is chosen by the requested interface, not by anything in the XML
            // text.
            return xmlSubsetSerializerProvider.CreateSubsetSerializer(subsetInterface).Deserialize(subsetXml);
        }

        public static string SerializeSubset(this IXmlSubsetSerializerProvider xmlSubsetSerializerProvider, object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);

            // The object's runtime type is used, so an implementation instance is serialized under
            // its concrete type rather than through an interface.
            return xmlSubsetSerializerProvider.CreateSubsetSerializer(subset.GetType()).Serialize(subset);
        }

        public static string SerializeSubsetFormatted(this IXmlSubsetSerializerProvider xmlSubsetSerializerProvider,
                                                      object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);

            // Serializes first and then reformats the resulting text; the unformatted
            // SerializeSubset output is what other callers use and compare.
            return XmlHelper.GetFormattedXmlFromString(SerializeSubset(xmlSubsetSerializerProvider, subset));
        }
    }
}
