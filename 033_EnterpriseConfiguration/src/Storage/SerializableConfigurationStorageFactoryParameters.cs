/*
 * Bundles the three services a serializable storage factory needs: the serializer provider, the
 * codec provider and the logger. They are set once in the constructor and are read-only from
 * outside.
 */
using Enterprise.Common;
using Enterprise.Configuration.Logging;
using JetBrains.Annotations;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Параметры создания хранилища сериализуемых конфигураций
    /// </summary>
    [UsedImplicitly]
    public sealed class SerializableConfigurationStorageFactoryParameters
    {
        public SerializableConfigurationStorageFactoryParameters(
            IXmlSubsetSerializerProvider xmlSubsetSerializerProvider,
            ICryptographyCodecProvider cryptographyCodecProvider,
            IConfigurationLogger configurationLogger)
        {
            // The null check runs before the assignments, so no property is set from an argument
            // that fails it.
            AdvancedGuard.CheckValuesNotNull(
                xmlSubsetSerializerProvider, cryptographyCodecProvider, configurationLogger);

            XmlSubsetSerializerProvider = xmlSubsetSerializerProvider;
            CryptographyCodecProvider = cryptographyCodecProvider;
            ConfigurationLogger = configurationLogger;
        }

        /// <summary>
        /// Провайдер сериализаторов обособленных интерфейсов
        /// </summary>
        public IXmlSubsetSerializerProvider XmlSubsetSerializerProvider { get; private set; }

        /// <summary>
        /// Провайдер кодеков для сериализированных обособленных интерфейсов
        /// </summary>
        public ICryptographyCodecProvider CryptographyCodecProvider { get; private set; }

        /// <summary>
        /// Logger passed unchanged into every storage parameters object the factory base creates.
        /// </summary>
        public IConfigurationLogger ConfigurationLogger { get; private set; }
    }
}
