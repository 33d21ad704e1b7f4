using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Configuration.Persistence;
using Microsoft.Win32;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Хранилище конфигурации в реестре - для внутреннего использования. Потокобезопасный.
    /// </summary>
    public sealed class RegistryConfigurationStorage : ISubsetStorage
    {
        // путь в реестре, по которому будет сохранён подреестр с конфигурацией
        private readonly string _registryPath;

        // Мапинг типов значений настроек к хранилищам в регистре
        private readonly Dictionary<Type, IRegistryValueStorage> _registryValueStorages = new Dictionary<Type, IRegistryValueStorage>
        {
            {typeof(string), new StringRegistryValueCodec()},
            {typeof(int), new IntRegistryValueStorage()},
            {typeof(long), new LongRegistryValueStorage()},
            {typeof(bool), new BooleanRegistryValueStorage()},
        };
        /// <summary>
        /// Only string, int, long and bool properties can be stored; any other property type makes
        /// GetRegistryStorage throw KeyNotFoundException.
        /// </summary>
        private readonly Type _settingsType;
        private readonly ISubsetTypeManager _subsetTypeManager;
        private readonly object _syncLock = new object();

        /// <summary>
        /// Создает хранилище конфигурации
        /// </summary>
        /// <param name="registryPath">Ключ подреестра, в котором сохранять конфигурацию, при null - вычисляется по типу</param>
        /// <param name="settingsType">
        /// Тип обособленного интерфейса, определяющий формат конфигурации
        /// </param>
        public RegistryConfigurationStorage(
            [SuppressMessage(
                "Microsoft.Design",
                "CA1054:UriParametersShouldNotBeStrings",
                MessageId = "1#",
                Justification = "This is by design.")]
            string registryPath,
            Type settingsType,
            ISubsetTypeManager subsetTypeManager)
        {
            // registryPath may be null or empty; only the type and the type manager are required.
            AdvancedGuard.CheckValuesNotNull(settingsType, subsetTypeManager);

            _subsetTypeManager = subsetTypeManager;
            _settingsType = settingsType;

            // Default example: a type My.App.IMailSettings in assembly MyApp gives
            // Software\MyApp\My.App.IMailSettings under HKEY_LOCAL_MACHINE.
            _registryPath = String.IsNullOrEmpty(registryPath)
                                ? string.Format(@"Software\{0}\{1}",
                                                Assembly.GetAssembly(_settingsType).
                                                    GetName().Name,
                                                _settingsType.FullName)
                                : registryPath;
        }

        /// <summary>
        /// Загружает обособленный интерфейс
        /// </summary>
        /// <returns>
        /// Загруженный обособленный интерфейс
        /// </returns>
        public object Load()
        {
            //ищем публичные свойства
            var subset = _subsetTypeManager.CreateObject(_settingsType);
            // Load reads all public instance properties, including inherited ones, while Save
            // writes only declared ones, so inherited properties are never written by Save.
            PropertyInfo[] properties = subset.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // Properties whose value is absent from the registry are left out of the dictionary
            // and keep the values given by CreateObject.
            IDictionary<PropertyInfo, object> propertyValues = GetPropertiesValues(properties);

            foreach (PropertyInfo pi in properties)
                if (propertyValues.ContainsKey(pi))
                {
                    // A stored value of the wrong runtime type stops the load with an invariant
                    // failure instead of throwing inside SetValue.
                    Guard.CheckInvariant(pi.PropertyType.IsAssignableFrom(propertyValues[pi].GetType()),
                        "Type " + pi.PropertyType + " cannot be stored in registry");
                    pi.SetValue(subset, propertyValues[pi], null);
                }

            return subset;
        }

        /// <summary>
        /// Сохраняет конфигурацию
        /// </summary>
        public void Save([SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "0#", Justification = "This is by design.")]object subset)
        {
            // Properties are taken from the runtime type of subset, not from SettingsType.
            Guard.CheckNotNull(subset, "subset");

            //ищем публичные свойства
            var propertyValues = new Dictionary<PropertyInfo, object>();
            foreach (
                PropertyInfo pi in
                    subset.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public))
            {
                // A property without a public getter makes GetValue throw here, before anything is
                // written.
                propertyValues[pi] = pi.GetValue(subset, null);
            }

            // Values are written one by one; a failure in the middle leaves earlier values already
            // changed in the registry.
            SetPropertiesValues(propertyValues);
        }

        /// <summary>
        /// Тип обособленного интерфейса из этого хранилища
        /// </summary>
        public Type SettingsType
        {
            get { return _settingsType; }
        }

        #region IConfigurationStorage Members

        /// <summary>
        /// True when the key exists, even if it holds none of the expected values.
        /// </summary>
        public bool CanProvideValue()
        {
            return RegistryContainsSubset();
        }

        #endregion

        /// <summary>
        /// Устанавливает свойства
        /// </summary>
        /// <param name="propertiesValues">имена и значения свойств</param>
        private void SetPropertiesValues(
            IDictionary<PropertyInfo, object> propertiesValues)
        {
            Guard.CheckNotNull(propertiesValues, "propertiesValues");

            // The lock serializes access only within this instance; other instances or processes
            // using the same key are not covered.
            lock (_syncLock)
            {
                // CreateSubKey opens the key for writing and creates it if needed, so saving needs
                // write access to HKEY_LOCAL_MACHINE.
                using (RegistryKey subsetRootRegKey = GetSubsetRootRegKey())
                    foreach (var propertyValue in propertiesValues)
                        GetRegistryStorage(propertyValue.Key.PropertyType)
                            .Store(propertyValue.Value, subsetRootRegKey,
                                   propertyValue.Key.Name);
            }
        }

        /// <summary>
        /// Возвращает значения свойств
        /// </summary>
        /// <param name="properties">имена свойст</param>
        private IDictionary<PropertyInfo, object> GetPropertiesValues(
            IEnumerable<PropertyInfo> properties)
        {
            Guard.CheckNotNull(properties, "properties");

            var result = new Dictionary<PropertyInfo, object>();

            lock (_syncLock)
            {
                // Loading also goes through CreateSubKey, so a load creates an empty key when none
                // exists and needs write access.
                using (RegistryKey subsetRootRegKey = GetSubsetRootRegKey())
                    foreach (var pi in properties)
                    {
                        // The copy gives each lambda its own variable, so the callback stores the
                        // value under the property being read.
                        PropertyInfo propertyInfo = pi;

                        GetRegistryStorage(propertyInfo.PropertyType)
                            .Load(subsetRootRegKey, propertyInfo.Name, propertyInfo, value => { result[propertyInfo] = value; });
                    }
            }

            return result;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type that has no registered storage.
        /// </summary>
        private IRegistryValueStorage GetRegistryStorage(Type valueType)
        {
            return _registryValueStorages[valueType];
        }

        /// <summary>
        /// Доступен ли обособленный интерфейс в реестре
        /// </summary>
        /// <returns>
        /// Возвращает true, если обособленный интерфейс доступен для загрузки, и false - в противном случае
        /// </returns>
        private bool RegistryContainsSubset()
        {
            // Opens the key read-only and does not create it, unlike GetSubsetRootRegKey.
            using (RegistryKey subsetRootKey = Registry.LocalMachine.OpenSubKey(_registryPath))
                return subsetRootKey != null;
        }

        /// <summary>
        /// Получает корнувой реестра и подреестр - корень обособленного устройства
        /// </summary>
        /// <returns>
        /// Ключ с корнем обособленного интерфейса
        /// </returns>
        private RegistryKey GetSubsetRootRegKey()
        {
            return Registry.LocalMachine.CreateSubKey(_registryPath);
        }
    }
}
