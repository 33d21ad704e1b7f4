using System;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Хранилище конфигурации в виде файлов. Каждый обособленный интерфейс хранится в отдельном файле;
    /// </summary>
    public sealed class FileConfigurationStorage : SerializableConfigurationStorage
    {
        // префикс для имен интерфейсов, удаляется при формировании имени файла
        // имя файла не должно содержать этот префикс
        private const string StrippedPrefix = "I";

        // расширение имени файла с конфигурацией
        private const string ConfigFileExtension = ".config";

        // суффикс для имени временного файла, создаваемого при сохранении
        private const string TempFileSuffix = ".tmp";

        // имя файла с конфигурацией
        private readonly string _configurationFileName;

        // объект, с помощью которого синхронизируется доступ к файлу
        private readonly IGuard _subsetFileLocker = new SynchronizingGuard();

        /// <summary>
        /// Builds the file path once from the settings type, so every save and load of this
        /// instance goes to the same file.
        /// </summary>
        public FileConfigurationStorage(string storagePath, SerializableConfigurationStorageParameters serializableConfigurationStorageParameters)
            : base(Guard.GetNotNull(serializableConfigurationStorageParameters, "serializableConfigurationStorageParameters"))
        {
            AdvancedGuard.CheckValuesNotNull(storagePath);

            // The path is fixed here; a later change to storagePath or the type name does not move
            // an existing storage.
            _configurationFileName = GetConfigurationFileName(serializableConfigurationStorageParameters.SettingsType, storagePath);
        }

        /// <summary>
        /// Доступность обособленного интерфейса в хранилище
        /// </summary>
        /// <returns>
        /// Возвращает true, если обособленный интерфейс доступен для загрузки, и false - в противном случае
        /// </returns>
        protected override bool IsSubsetDataAvailable()
        {
            bool configurationFileExists;

            // The check takes the same guard as saving, so it never sees the moment between
            // deleting the old file and moving the temporary one into place.
            using (_subsetFileLocker.Aquire())
            {
                configurationFileExists = File.Exists(_configurationFileName);
            }

            return configurationFileExists;
        }

        /// <summary>
        /// Метод реализует обобщенный способ записи сериализованного обособленного
        /// интерфейса. 
        /// </summary>
        /// <param name="serializedConfiguration">Сериализованный обособленный
        /// интерфейс</param>
        protected override void SaveCore(string serializedConfiguration)
        {
            using (_subsetFileLocker.Aquire())
            {
                // If the file exists but cannot be opened for read and write, the save fails here
                // with the IO exception before anything is written.
                CheckConfigurationFileAccessibility();

                // вид файла полностью конфигурационный - нет неоходимости делать файл скрытым или
                // системным
                string tempFileName = _configurationFileName + TempFileSuffix;
                try
                {
                    // Writes the whole text to the temporary file first, so a failure while
                    // writing leaves the old configuration file untouched.
                    File.WriteAllText(tempFileName, serializedConfiguration);
                    // File.Move throws if the target exists, so the old file has to be deleted
                    // first; a failure between the two calls leaves no configuration file, only
                    // the temporary one, which the finally block then keeps.
                    File.Delete(_configurationFileName);
                    File.Move(tempFileName, _configurationFileName);
                }
                finally
                {
                    // Runs on success too: after a successful Move the temporary name no longer
                    // exists, and File.Delete does not throw for a missing file.
                    if (File.Exists(_configurationFileName))
                        File.Delete(tempFileName);
                }
            }
        }

        /// <summary>
        /// Метод реализует обобщенный способ получения сериализованного обособленного
        /// интерфейса. 
        /// </summary>
        /// <returns>
        /// Сериализованный обособленный интерфейс
        /// </returns>
        protected override string LoadCore()
        {
            using (_subsetFileLocker.Aquire())
            {
                // Throws if the file is missing; callers are expected to check
                // IsSubsetDataAvailable first.
                return File.ReadAllText(_configurationFileName);
            }
        }

        // прроверяет доступность файла конфигурации
        // позваляет обработать ситуацию, когда файл конфигурации удалили
        // при работающем приложении
        private void CheckConfigurationFileAccessibility()
        {
            // A missing file is allowed: the first save creates it.
            if (File.Exists(_configurationFileName))
            {
                // этот код не должен оказаться в catch-блоке:
                // в случае ошибки доступа к файлу всё равно придется свалиться с исключением
                // (чтобы потоковый код не делал ничего лишнего)

                using (
                    File.Open(_configurationFileName, FileMode.Open, FileAccess.ReadWrite,
                              FileShare.ReadWrite | FileShare.Delete))
                {
                }
            }
        }

        /// <summary>
        /// Suffixes are tried in this order, so a name ending in "SettingsSubset" loses both parts.
        /// </summary>
        private static readonly string[] StrippedSuffixes = {"Settings", "Subset"};

        // определяет путь к файлу, в котором хранится обособленный интерфейс
        private static string GetConfigurationFileName(
            Type subsetInterfaceType, string storagePath)
        {
            // Only the short type name is used, so two types with the same name in different
            // namespaces map to the same file.
            string fileName = subsetInterfaceType.Name;

            // удаляем префиксы и суффиксы, если есть
            fileName = fileName.StartsWith(StrippedPrefix, StringComparison.Ordinal)
                           ? fileName.Substring(StrippedPrefix.Length)
                           : fileName;

            // Example: ISmtpSettings becomes SmtpSettings after the prefix, then Smtp, giving
            // "Smtp.config". A name that is exactly "Settings" would become ".config".
            foreach (string suffix in StrippedSuffixes)
                fileName = fileName.EndsWith(suffix, StringComparison.Ordinal)
                               ? fileName.Substring(0, fileName.LastIndexOf(suffix, StringComparison.Ordinal))
                               : fileName;

            // storagePath must be a valid directory path; it is not created here.
            return Path.Combine(storagePath, fileName + ConfigFileExtension);
        }
    }
}
