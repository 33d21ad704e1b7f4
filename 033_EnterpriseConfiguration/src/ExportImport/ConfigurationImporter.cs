/*
 * Imports configuration from an exported XML string. The document's version attribute must match
 * the version given at construction, and every subset element is deserialized through a serializer
 * chosen by its declared type. All subsets are validated, and each is saved through the
 * configuration manager only when none fail. Version and validation failures raise
 * HumanReadableException with localized text, while malformed XML or structure raises the parser's
 * or LINQ's own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

using Enterprise.Resources.Strings;

namespace Enterprise.Configuration.ExportImport
{
    public sealed class ConfigurationImporter : IConfigurationImporter
    {
        private readonly IConfigurationManager _configurationManager;
        private readonly IValidator _subsetValidator;
        private readonly IResourceProvider _resourceProvider;
        private readonly IXmlSubsetSerializerProvider _xmlSubsetSerializerProvider;
        private readonly string _version;

        public ConfigurationImporter(IConfigurationManager configurationManager, IValidator subsetValidator, IXmlSubsetSerializerProvider xmlSubsetSerializerProvider, IResourceProvider resourceProvider, string version)
        {
            AdvancedGuard.CheckValuesNotNull(configurationManager, subsetValidator, xmlSubsetSerializerProvider, resourceProvider);
            // A null or empty version is rejected here, so the later comparison always has a real
            // version to match.
            _version = Guard.GetNotEmpty(version, "version");


            _configurationManager = configurationManager;
            _subsetValidator = subsetValidator;
            _xmlSubsetSerializerProvider = xmlSubsetSerializerProvider;
            _resourceProvider = resourceProvider;
        }

        public void ImportConfiguration(string exportedConfiguration)
        {
            Guard.CheckNotEmpty(exportedConfiguration, "exportedConfiguration");
            var configuration = XDocument.Parse(exportedConfiguration);
            ValidateConfigurationVersion(configuration);

            // subsets is a lazy query that validation and saving each enumerate, so every subset
            // element is deserialized once per pass, and the saved objects are fresh instances
            // rather than the ones validated.
            IEnumerable<object> subsets = LoadExportedSubsets(configuration);
            // Validation covers all subsets before any save, so one invalid subset leaves the
            // stored configuration untouched.
            ValidateSubsets(subsets);
            ApplySubsets(subsets);
        }

        private void ApplySubsets(IEnumerable<object> subsets)
        {
            foreach (var subset in subsets)
            {
                _configurationManager.Save(subset);
            }
        }

        private void ValidateSubsets(IEnumerable<object> subsets)
        {
            IEnumerable<string> errorMessages = ValidateSubsetsAndReturnErrorMessages(subsets);
            // Any() stops at the first invalid subset; the messages are enumerated again,
            // rerunning validation, only when the exception is built.
            Guard.CheckFalse(errorMessages.Any(), () => CreateExceptionForInvalidConfiguration(errorMessages));
        }

        private IEnumerable<string> ValidateSubsetsAndReturnErrorMessages(IEnumerable<object> subsets)
        {
            return subsets
                .Select(subset => new { subset, subsetTypeName = subset.GetType().Name })
                .Select(a => new { a.subset, a.subsetTypeName, validationResults = _subsetValidator.Validate(a.subset) })
                .Where(a => !a.validationResults.IsValid)
                .Select(a => String.Format("{0}: {1}", a.subsetTypeName, a.validationResults.JoinToString(";")));
        }

        private HumanReadableException CreateExceptionForInvalidConfiguration(IEnumerable<string> errorMessages)
        {
            return new HumanReadableException(
                _resourceProvider.GetString_ImportExportConfiguration_ConfigurationIsInvalid() +
                Environment.NewLine +
                errorMessages.JoinToString(Environment.NewLine));
        }

        private void ValidateConfigurationVersion(XContainer configuration)
        {
            // Single() throws unless there is exactly one exportedConfiguration element with
            // exactly one version attribute.
            string configurationVersion = configuration.Descendants("exportedConfiguration").Single().Attributes("version").Single().Value;
            configurationVersion = configurationVersion ?? string.Empty;
            // The comparison ignores case under the invariant culture, so "1.0-RC" matches
            // "1.0-rc".
            Guard.CheckTrue(
                String.Equals(configurationVersion, _version, StringComparison.InvariantCultureIgnoreCase),
                () => new HumanReadableException(_resourceProvider.GetString_ImportExportConfiguration_ConfigurationVersionIsIncompatible()));
        }

        private IEnumerable<object> LoadExportedSubsets(XContainer configuration)
        {
            IEnumerable<XElement> subsetElements = configuration.Descendants("subset");
            // Every subset element anywhere in the document counts. Its subsetType attribute is
            // resolved with Type.GetType, which throws on an unknown name, and the element must
            // hold exactly one child, whose XML text is deserialized.
            IEnumerable<object> subsets = subsetElements
                .Select(subsetElement => new { subsetElement, subsetInterfaceType = Type.GetType(subsetElement.Attributes("subsetType").Single().Value, true) })
                .Select(a => new { a.subsetElement, a.subsetInterfaceType, subsetSerializer = _xmlSubsetSerializerProvider.CreateSubsetSerializer(a.subsetInterfaceType) })
                .Select(a => a.subsetSerializer.Deserialize(a.subsetElement.Elements().Single().ToString()));
            return subsets;
        }
    }
}
