/*
 * Builds an XML export of configuration subsets and returns it as a string. Each requested type is
 * loaded through the configuration manager and serialized by a serializer from the provider. That
 * output is parsed again so its elements nest under a subset element tagged with the type's
 * assembly-qualified name. All subset elements sit under a root that carries the version given to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.ExportImport
{
    /// <summary>
    /// Exports configuration to a XML document.
    /// </summary>
    public sealed class ConfigurationExporter : IConfigurationExporter
    {
        internal const string ExportedConfigurationElementName = "exportedConfiguration";
        internal const string VersionAttributeName = "version";
        internal const string SubsetsElementName = "subsets";
        internal const string SubsetElementName = "subset";
        internal const string SubsetTypeAttributeName = "subsetType";

        private readonly IConfigurationManager _configurationManager;
        private readonly IXmlSubsetSerializerProvider _xmlSubsetSerializerProvider;
        private readonly string _version;

        /// <summary>
        /// Creates a configuration exporter using the given configuration manager.
        /// </summary>
        public ConfigurationExporter(
            IConfigurationManager configurationManager, 
            IXmlSubsetSerializerProvider xmlSubsetSerializerProvider,
            string version)
        {
            AdvancedGuard.CheckValuesNotNull(new { configurationManager, xmlSubsetSerializerProvider });
            _xmlSubsetSerializerProvider = xmlSubsetSerializerProvider;
            _configurationManager = configurationManager;
            // The version gets its own check because, unlike the other arguments, it must also be
            // non-empty.
            _version = Guard.GetNotEmpty(version, VersionAttributeName);
        }

        /// <summary>
        /// See <see cref="IConfigurationExporter.ExportConfiguration"/>.
        /// </summary>
        public string ExportConfiguration(IEnumerable<Type> exportingSubsets)
        {
            // The sequence is enumerated once inside the XElement constructor, loading each type
            // in the given order; an empty sequence gives an empty subsets element.
            AdvancedGuard.CheckValuesNotNull(new { exportingSubsets });

            // Each serialized subset is parsed, and its top-level elements are placed under the
            // subset element, so the subset XML is nested as real elements rather than as escaped
            // text; invalid serializer output makes XDocument.Parse throw.
            return new XDocument(
                new XElement(
                    ExportedConfigurationElementName,
                    new XAttribute(VersionAttributeName, _version),
                    new XElement(
                        SubsetsElementName,
                        exportingSubsets
                            .Select(subsetType => new { subsetType, subset = _configurationManager.Load(subsetType) })
                            .Select(a => new { a.subsetType, a.subset, serializedSubset = ((IXmlSerializer)_xmlSubsetSerializerProvider.CreateSubsetSerializer(a.subsetType)).Serialize(a.subset) })
                            .Select(
                                a =>
                                new XElement(
                                    SubsetElementName, 
                                    new XAttribute(SubsetTypeAttributeName, a.subsetType.AssemblyQualifiedName),
                                    XDocument.Parse(a.serializedSubset).Elements())))))
                .ToString();
        }
    }
}
