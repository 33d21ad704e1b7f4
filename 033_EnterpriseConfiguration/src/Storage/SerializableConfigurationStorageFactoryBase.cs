/*
 * Base for factories that build serializable configuration storages. It keeps the factory
 * parameters and, for a given settings type, assembles the per-storage parameters that a derived
 * factory passes to the storage it creates. Derived classes decide which types they accept and
 * which storage they build.
 */
using System;
using Enterprise.Common;
using JetBrains.Annotations;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Базовый класс для фабрик хранилищ сериализуемых конфигураций
    /// </summary>
    public abstract class SerializableConfigurationStorageFactoryBase : ISubsetStorageFactory
    {
        private readonly SerializableConfigurationStorageFactoryParameters _parameters;

        #region ISubsetStorageFactory Members

        public abstract ISubsetStorage CreateSubsetStorage(Type settingsType);

        public abstract bool CanHandleSubsetType(Type settingsType);

        #endregion

        /// <summary>
        /// Создаёт экземпляр класса <see cref="SerializableConfigurationStorageFactoryBase"/>
        /// </summary>
        /// <param name="parameters">Параметры фабрики</param>
        [UsedImplicitly]
        protected SerializableConfigurationStorageFactoryBase(SerializableConfigurationStorageFactoryParameters parameters)
        {
            AdvancedGuard.CheckValuesNotNull(parameters);
            
            _parameters = parameters;
        }

        protected SerializableConfigurationStorageParameters CreateSerializableConfigurationStorageParameters(
            Type subsetInterfaceType)
        {
            // Each call asks both providers for a serializer and a codec for this settings type,
            // while the logger reference from the factory parameters is handed to every storage.
            return new SerializableConfigurationStorageParameters(
                subsetInterfaceType,
                _parameters.XmlSubsetSerializerProvider.CreateSubsetSerializer(subsetInterfaceType),                
                _parameters.CryptographyCodecProvider.GetCodec(subsetInterfaceType),
                _parameters.ConfigurationLogger);
        }
    }
}
