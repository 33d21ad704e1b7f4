/*
 * Extension helpers that turn objects into XML strings and back through an IXmlSerializerProvider,
 * which supplies a serializer for a given type. Serialization uses the serializer for the object's
 * runtime type, and the resulting text is then re-parsed by LoadXmlDocument so that only part of
 * it is returned: either the root's inner XML or the root element re-indented. Deserialization
 * instead uses the serializer for the caller's target type and reads directly from the string.
 * Every re-parse goes through LoadXmlDocument, which rejects empty input and documents without a
 * root element.
 */
using System;
using System.IO;
using System.Xml;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Configuration.Helpers
{
  internal static class XmlHelper
  {
    /// <summary>
    /// Passes false so the result is the root's InnerXml without the root tag itself; for example
    /// "&lt;Root&gt;&lt;A&gt;1&lt;/A&gt;&lt;/Root&gt;" yields "&lt;A&gt;1&lt;/A&gt;".
    /// </summary>
    public static string SerializeObject(this IXmlSerializerProvider xmlSerializerProvider, object obj)
    {
      return GetXmlFromString(InternalSerializeObject(xmlSerializerProvider, obj), false);
    }

    /// <summary>
    /// Returns the whole root element, tag included, written with indentation.
    /// </summary>
    public static string SerializeObjectFormatted(this IXmlSerializerProvider xmlSerializerProvider, object obj)
    {
      return GetFormattedXmlFromString(InternalSerializeObject(xmlSerializerProvider, obj));
    }

    public static object DeserializeObject(this IXmlSerializerProvider xmlSerializerProvider, Type targetType, string objectXml)
    {
      AdvancedGuard.CheckValuesNotNull(
        new { xmlSerializerProvider, targetType });
      return InternalDeserializeObject(xmlSerializerProvider, targetType, objectXml);
    }

    public static string InternalSerializeObject(this IXmlSerializerProvider xmlSerializerProvider, object obj)
    {
      AdvancedGuard.CheckValuesNotNull(new { obj });
      // The serializer is looked up by obj.GetType(), so a derived instance is serialized as its
      // actual type, not as a declared base type.
      return xmlSerializerProvider.GetXmlSerializer(obj.GetType()).Serialize(obj);
    }

    public static object InternalDeserializeObject(this IXmlSerializerProvider xmlSerializerProvider, Type targetType, string xml)
    {
      AdvancedGuard.CheckValuesNotNull(new { xmlSerializerProvider, targetType });
      // An empty string is rejected here, before any serializer is requested.
      Guard.CheckNotEmpty(xml, "xml");
      using (var stringReader = new StringReader(xml))
      {
        IXmlSerializer serializer = xmlSerializerProvider.GetXmlSerializer(targetType);
        return serializer.Deserialize(stringReader);
      }
    }

    public static string GetFormattedXmlFromString(string xmlString)
    {
      AdvancedGuard.CheckValuesNotNull(new { xmlString });
      XmlDocument doc = LoadXmlDocument(xmlString);
      using (var stringWriter = new StringWriter())
      using (var xmlWriter = new XmlTextWriter(stringWriter))
      {
        xmlWriter.Formatting = Formatting.Indented;

        // Only DocumentElement is written, so any XML declaration or other top-level nodes of the
        // input are dropped from the output.
        doc.DocumentElement.WriteTo(xmlWriter);

        return stringWriter.ToString();
      }
    }

    public static string GetXmlFromString(string xmlString, bool needOuterXml)
    {
      XmlDocument doc = LoadXmlDocument(xmlString);
      return needOuterXml ? doc.DocumentElement.OuterXml : doc.DocumentElement.InnerXml;
    }

    private static XmlDocument LoadXmlDocument(string xmlString)
    {
      Guard.CheckNotEmpty(xmlString, "xmlString");
      // With XmlResolver set to null, external entities and DTDs are not fetched while parsing;
      // PreserveWhitespace keeps whitespace-only text nodes.
      var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
      document.LoadXml(xmlString);
      // LoadXml can produce a document without a root element, for example when the input holds
      // only a declaration, so this turns that case into an ApplicationException.
      Guard.CheckNotNull(document.DocumentElement, () => new ApplicationException("Error in serialized xml"));
      return document;
    }
  }
}
