/*
 * Writes a corrupted-subset event: the localized message serves as a format string with the raw
 * serialized content as its {0} argument, and the entry is tagged SubsetIsCorrupted.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Resources.Strings;

namespace Enterprise.Configuration.Logging
{
    public sealed class ConfigurationLogger : IConfigurationLogger
    {
        private readonly IComponentLogger<ConfigurationEventType> _logger;
        private readonly IResourceProvider _resourceProvider;

        public ConfigurationLogger(IComponentLogger<ConfigurationEventType> componentLogger, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(componentLogger, resourceProvider);
            _logger = componentLogger;
            _resourceProvider = resourceProvider;
        }

        public void LogSubsetIsCorrupted(string serializedSubsetContent)
        {
            // Null content is rejected before formatting; the content is passed as an argument, so
            // braces inside it are not parsed.
            AdvancedGuard.CheckValuesNotNull(serializedSubsetContent);
            _logger.Write(string.Format(_resourceProvider.GetString_Configuration_ConfigurationIsCorrupted(), serializedSubsetContent),
            ConfigurationEventType.SubsetIsCorrupted);
        }
    }
}
