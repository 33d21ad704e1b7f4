/*
 * Holds what one serializable configuration storage works with: the settings type it stores, plus
 * the serializer, cryptography codec and logger chosen for that type. Values are set once in the
 * constructor. FileConfigurationStorage reads SettingsType from it to derive its file name.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.Logging;
using JetBrains.Annotations;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Параметры хранилища сериализуемых конфигураций
    /// </summary>
    [UsedImplicitly]
    public sealed class SerializableConfigurationStorageParameters
    {
        public SerializableConfigurationStorageParameters(Type settingsType,
                                                          ISubsetSerializer subsetSerializer,
                                                          ICryptographyCodec cryptographyCodec,
                                                          IConfigurationLogger configurationLogger)
        {
            // All four arguments are checked together before any property is assigned.
            AdvancedGuard.CheckValuesNotNull(settingsType, subsetSerializer, cryptographyCodec, configurationLogger);

            SettingsType = settingsType;
            SubsetSerializer = subsetSerializer;

            CryptographyCodec = cryptographyCodec;
            ConfigurationLogger = configurationLogger;
        }

        /// <summary>
        /// Тип обособленного интерфейса из этого хранилища
        /// </summary>
        public Type SettingsType { get; private set; }

        /// <summary>
        /// Сериализатор обособленного интерфейса
        /// </summary>
        public ISubsetSerializer SubsetSerializer { get; private set; }

        /// <summary>
        /// Кодек обособленного интерфейса
        /// </summary>
        public ICryptographyCodec CryptographyCodec { get; private set; }

        /// <summary>
        /// Logger for this storage; the factory base fills it from its own parameters.
        /// </summary>
        public IConfigurationLogger ConfigurationLogger { get; private set; }
	}
}
