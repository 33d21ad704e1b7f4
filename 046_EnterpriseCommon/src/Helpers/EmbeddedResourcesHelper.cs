/*
 * Reads an assembly's manifest resources as text, as an object deserialized from XML, or as a raw
 * stream. Each overload without an assembly parameter uses the assembly of its caller. Every path
 * ends in OpenResourceStream, which throws through Guard when the name is not found.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Common.Helpers
{
	public static class EmbeddedResourcesHelper
	{
		public static string GetEmbeddedStringResource(string resourceName)
		{
			// GetCallingAssembly here yields the assembly that called this method, so these
			// overloads must be called directly from the code whose resources are wanted.
			return GetEmbeddedStringResource(Assembly.GetCallingAssembly(), Guard.GetNotEmpty(resourceName, "resourceName"));
		}

		public static string GetEmbeddedStringResource(Assembly assembly, string resourceName)
		{
			AdvancedGuard.CheckValuesNotNull(assembly);
			using (var resourceStream = OpenResourceStream(assembly, Guard.GetNotEmpty(resourceName, "resourceName")))
			using (var reader = new StreamReader(resourceStream))
			{
				return reader.ReadToEnd();
			}
		}

		public static T GetEmbeddedObjectResource<T>(string resourceName, IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider);
			return GetEmbeddedObjectResource<T>(Assembly.GetCallingAssembly(), Guard.GetNotEmpty(resourceName, "resourceName"), xmlSerializerProvider);
		}

		public static T GetEmbeddedObjectResource<T>(Assembly assembly, string resourceName, IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(assembly, xmlSerializerProvider);
			// XmlResolver is set to null so the reader resolves no external DTDs or entities while
			// deserializing.
			using (var resourceStream = OpenResourceStream(assembly, Guard.GetNotEmpty(resourceName, "resourceName")))
			using (var xmlReader = new XmlTextReader(resourceStream) { XmlResolver = null })
			{
				return xmlSerializerProvider.GetXmlSerializer<T>().Deserialize(xmlReader);
			}
		}

		public static Stream OpenResourceStream(string resourceName) 
		{
			return OpenResourceStream(Assembly.GetCallingAssembly(), Guard.GetNotEmpty(resourceName, "resourceName"));
		}

		public static Stream OpenResourceStream(Assembly assembly, string resourceName)
		{
			AdvancedGuard.CheckValuesNotNull(assembly);
			// GetManifestResourceStream returns null for an unknown name; the guard turns that
			// null into an exception naming resourceStream.
			return Guard.GetNotNull(assembly.GetManifestResourceStream(Guard.GetNotEmpty(resourceName, "resourceName")), "resourceStream");
		}
	}
}
