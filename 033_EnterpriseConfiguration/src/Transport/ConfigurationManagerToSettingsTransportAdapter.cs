/*
 * Exposes the configuration manager as a settings transport that works in XML strings. Reading
 * loads the subset and serializes it; writing deserializes the text for the requested type and
 * saves the resulting object. Both directions use the same serializer provider, so text produced
 * by GetSerializedSettings carries the configuration envelope the setter reads.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Transport
{
    public class ConfigurationManagerToSettingsTransportAdapter : ISettingsTransport
    {
        private readonly IConfigurationManager _configurationManager;
        private readonly IXmlSubsetSerializerProvider _xmlSubsetSerializerProvider;

        public ConfigurationManagerToSettingsTransportAdapter(IConfigurationManager configurationManager, IXmlSubsetSerializerProvider xmlSubsetSerializerProvider)
        {
            AdvancedGuard.CheckValuesNotNull(configurationManager, xmlSubsetSerializerProvider);
            _configurationManager = configurationManager;
            _xmlSubsetSerializerProvider = xmlSubsetSerializerProvider;
        }

        #region ISettingsTransport Members
        public string GetSerializedSettings(Type settingsType)
        {
            AdvancedGuard.CheckValuesNotNull(settingsType);
            return _xmlSubsetSerializerProvider.SerializeSubset(_configurationManager.Load(settingsType));
        }

        public void SetSerializedSettings(Type settingsType, string serializedSettings)
        {
            AdvancedGuard.CheckValuesNotNull(settingsType);
            // Empty text is rejected before any deserialization is attempted.
            Guard.CheckNotEmpty(serializedSettings, "serializedSettings");
            // The type comes from the caller, not from the XML, so the text must hold a subset of
            // that type.
            _configurationManager.Save(_xmlSubsetSerializerProvider.DeserializeSubset(settingsType, serializedSettings));
        }
        #endregion
    }

}
