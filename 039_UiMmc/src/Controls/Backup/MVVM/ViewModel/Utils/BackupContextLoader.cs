/*
 * Builds the data a backup pane needs and hands it to a BackupPaneModel. Load creates one
 * read-only set of column descriptors. It uses that set to build both a BackupPresentationAdapter
 * over the IBackupPresentation and a BackupFilterEditingContext, then posts a delegate through the
 * synchronization context that assigns both objects to the model. SupportedConditions must be set,
 * and AppropriateConditionTypes filled, before Load, because both are read there. The constructor
 * only validates and stores its six dependencies, and nothing is fetched until Load runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using BackupServices.ClientFacade;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;

using Lanrodex.Ui.Mmc.Backup;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model;

using QuarantineBackup.Adapters;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    /// <summary>
    /// Загружает контекст отображения плагина резервного копирования независимо от различных источников данных
    /// </summary>
    public class BackupContextLoader : IPersistenceManager, ISubsetSaver
    {
        /// <summary>
        /// Загрузчик объекта данных, описывающих плагин
        /// </summary>
        /// <param name="backupPresentation">Источник данных</param>
        /// <param name="model">Объект данных для доступа к объекту сериалиации плагина</param>
        /// <param name="synchronizationContext">Синхронизирующий контекст для доступа к объекту модели</param>
        /// <param name="cultureName">Код текущей культуры</param>
        /// <param name="xmlSerializerProvider">Сериализатор для конфигурации плагина</param>
        /// <param name="resourceProvider">Ресурсы локализации</param>
        public BackupContextLoader(IBackupPresentation backupPresentation, BackupPaneModel model, ISynchronizationContext synchronizationContext, string cultureName, IXmlSerializerProvider xmlSerializerProvider, IResourceProvider resourceProvider)
        {
            // All six arguments go through the null check before any field is assigned.
            AdvancedGuard.CheckValuesNotNull(() => backupPresentation, () => model, () => synchronizationContext, () => cultureName, () => xmlSerializerProvider, () => resourceProvider);

            _backupPresentation = backupPresentation;
            _model = model;
            _synchronizationContext = synchronizationContext;
            _cultureName = cultureName;
            _xmlSerializerProvider = xmlSerializerProvider;
            _resourceProvider = resourceProvider;

            // The dictionary starts empty and its setter is private, so callers can only fill this
            // one instance in place; Load hands this same instance to BackupFilterEditingContext,
            // so entries have to be added before Load.
            AppropriateConditionTypes = new Dictionary<ColumnDataType, IEnumerable<ConditionType>>();
        }
        /// <summary>
        /// Набор условий, которые пригодны для работы плагина
        /// </summary>
        public IDictionary<ColumnDataType, IEnumerable<ConditionType>> AppropriateConditionTypes { get; private set; }
        /// <summary>
        /// Репозиторий условий для фильтров, интерпретируемый плагином
        /// </summary>
        public FilteringConditionRepository SupportedConditions { get; set; }

        /// <summary>
        /// Событие модификации данных загрузчика
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Свойство, определяющее, были ли модифицированы данные плагина
        /// </summary>
        public bool IsModified { get { return false; } }

        /// <summary>
        /// Операция загрузки данных модели плагина из различных источников
        /// </summary>
        public void Load()
        {
            // Columns are built once per call, and the same collection goes to both the adapter
            // and the editing context, so the two describe entries with identical descriptors;
            // captions are read from the resource provider again on each Load.
            ReadOnlyCollection<IColumnDescriptor> columns = GetColumns();
            // SupportedConditions is read through AdvancedGuard.GetNotNullProperty here and
            // dereferenced directly on the next line, so it must be assigned before Load;
            // _cultureName and _xmlSerializerProvider are used only by this adapter.
            BackupPresentationAdapter reader = new BackupPresentationAdapter(_cultureName, AdvancedGuard.GetNotNullProperty(() => SupportedConditions), columns, _backupPresentation, _xmlSerializerProvider, _resourceProvider);
            // LocateFilterFactoryForCondition is passed as a method group, so the delegate stays
            // bound to the repository instance present at this moment; assigning a new
            // SupportedConditions later does not change the factory lookup of an existing context.
            BackupFilterEditingContext context = new BackupFilterEditingContext(columns, AppropriateConditionTypes, SupportedConditions.LocateFilterFactoryForCondition);

            // Both objects are built on the calling thread, but the model is written only inside
            // the delegate handed to _synchronizationContext.Post, the context the model is meant
            // to be accessed through; the reader is assigned first, then the editing context.
            _synchronizationContext.Post(delegate
            {
                _model.BackupReader = reader;
                _model.FilterEditingContext = context;
            });
        }

        /// <summary>
        /// Операция проверки корректности данных плагина перед его сохранением 
        /// </summary>
        /// <returns>Возвращает значение true, если данные валидны</returns>
        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Операция сохранения полученных данных
        /// </summary>
        public void Save()
        {

        }

        /// <summary>
        /// Операция формирует массив описателей для столбцов контента
        /// </summary>
        /// <returns>Массив описателей столбцов</returns>
        private ReadOnlyCollection<IColumnDescriptor> GetColumns()
        {
            // Produces 17 descriptors, each pairing a localized caption with a field name and a
            // value type, and the returned collection keeps the array order. The Verdict and Type
            // columns are typed as DictionaryEntry and carry fixed lists that pair a code value
            // with a localized label, 16 entries for Verdict and 3 for Type. Each element is cast
            // to IColumnDescriptor, copied into a List and wrapped with AsReadOnly, so holders of
            // the result cannot add or remove columns through it.
            return (from p in new[] {
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_TimeSent(), "TimeSent", typeof(DateTime)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_Subject(), "Subject", typeof(string)),
                            new BackupColumnDescriptor(
                                _resourceProvider.GetString_Backup_Verdict(),
                                "Verdict",
                                typeof(DictionaryEntry),
                                new[]
                                    {
                                        DictionaryEntry.Create<VerdictCodes>(VerdictCodes.AntispamError, _resourceProvider.GetString_Backup_AntispamError()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)4, _resourceProvider.GetString_Backup_AntispamBlacklisted()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)600000, _resourceProvider.GetString_Backup_Corrupted()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)300000, _resourceProvider.GetString_Backup_Disinfected()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)3, _resourceProvider.GetString_Backup_AntispamFormal()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)700000, _resourceProvider.GetString_Backup_AccessDenied()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)0, _resourceProvider.GetString_Backup_AntispamNotDetected()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)2, _resourceProvider.GetString_Backup_AntispamProbableSpam()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)1100000, _resourceProvider.GetString_Backup_Protected()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)500000, _resourceProvider.GetString_Backup_ScanError()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)1, _resourceProvider.GetString_Backup_AntispamSpam()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)400000, _resourceProvider.GetString_Backup_Suspicious()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)1200000, _resourceProvider.GetString_Backup_TimedOut()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)5, _resourceProvider.GetString_Backup_AntispamTrusted()),
                                        DictionaryEntry.Create<VerdictCodes>((VerdictCodes)200000, _resourceProvider.GetString_Backup_Infected()),
                                        DictionaryEntry.Create<VerdictCodes>(VerdictCodes.AntispamCheckingIsNotComplete, _resourceProvider.GetString_Backup_AntispamCheckingIsNotComplete())
                                    }),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_From(), "FromAddress", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_To(), "ToAddresses", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_Cc(), "CcAddresses", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_Size(), "Size", typeof(Int64)),
                            new BackupColumnDescriptor(
                                _resourceProvider.GetString_Backup_ObjectType(),
                                "Type",
                                typeof(DictionaryEntry),
                                new[]
                                    {
                                        DictionaryEntry.Create<BackupObjectType>(0, _resourceProvider.GetString_Backup_Message()),
                                        DictionaryEntry.Create<BackupObjectType>(BackupObjectType.Attachment, _resourceProvider.GetString_Backup_Attachment()),
                                        DictionaryEntry.Create<BackupObjectType>(BackupObjectType.MessageBody, _resourceProvider.GetString_Backup_MessageBody())
                                    }),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_ObjectName(), "ObjectName", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_Virus(), "Virus", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_RoundedSize(), "RoundedSize", typeof(Int64)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_Path(), "Path", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_TimeReceived(), "TimeReceived", typeof(DateTime)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_EngineDatabaseCreationTime(), "EngineDatabaseCreationTime", typeof(DateTime)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_ServerHostName(), "ServerHostName", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_VirtualServerName(), "VirtualServerName", typeof(string)),
                            new BackupColumnDescriptor(_resourceProvider.GetString_Backup_ClusterName(), "ClusterName", typeof(string))
                        }
                   select (IColumnDescriptor)p).ToList().AsReadOnly();
        }

        private readonly IBackupPresentation _backupPresentation;
        /// <summary>
        /// Written only in the delegate posted from Load and never read in this class.
        /// </summary>
        private readonly BackupPaneModel _model;
        /// <summary>
        /// Used only to post the model update from Load.
        /// </summary>
        private readonly ISynchronizationContext _synchronizationContext;
        /// <summary>
        /// Forwarded unchanged to BackupPresentationAdapter and not interpreted by this class.
        /// </summary>
        private readonly string _cultureName;
        private readonly IXmlSerializerProvider _xmlSerializerProvider;
        /// <summary>
        /// Supplies every column caption and code label in GetColumns and is also passed to the
        /// adapter.
        /// </summary>
        private readonly IResourceProvider _resourceProvider;
    }
}
