/*
 * Exercises the backup against a database server that cannot be reached, in two classes.
 * BackupTests assembles the parts itself: a metadata store over the unreachable server, an object
 * store in a temporary folder, and recording fakes that keep the inserts and requests handed to
 * them, so the records and filter criteria the code builds can be read back. BackupServiceTests
 * starts the whole service and swaps the stored database settings for unreachable ones before the
 * run, restoring them after. It then reads the backup's errors in the order its events raise them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using BackupServices;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Backup;
using Enterprise.Backup.Events;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Helpers;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Enterprise.ObjectStore;
using Enterprise.Scheduling;
using Exchange.Scanning.Antispam.Interfaces;
using InterceptorContext;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model;
using QuarantineBackup.Adapters;
using QuarantineBackup.Adapters.AdaptersImplementation;
using QuarantineBackup.Adapters.Events;
using StringResources;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// The backup (029) over its metadata store (050, SQL Server) and the object store (056). SQL
    /// Server is not here: the backup's server setting points at a free port of this machine, where
    /// no server listens.
    /// </summary>
    public sealed class BackupTests : IDisposable
    {
        private readonly string _storeFolder = Path.Combine(Path.GetTempPath(), "backup-store-" + Guid.NewGuid().ToString("N"));
        private readonly IXmlSerializerProvider _xmlSerializerProvider = new RunTimeGenerationXmlSerializerProvider();

        public void Dispose()
        {
            // The folder is checked first, because tests that create no object store may leave no
            // folder to delete.
            if (Directory.Exists(_storeFolder))
            {
                Directory.Delete(_storeFolder, true);
            }
        }

        [Fact]
        public void MessagePutIntoBackupHasItsRecordSentToTheDatabase()
        {
            var parser = new TypedMetadataParser(_xmlSerializerProvider);
            var objectStore = new ObjectStoreFactory().CreateObjectStore(new ObjectStoreSettings { StoreFolder = _storeFolder, NamespaceId = Guid.NewGuid() });
            using (var metadataStore = CreateMetadataStore(new MetadataStoreEventsManager()))
            {
                // The metadata store's ExceptionHappened event adds into a blocking collection.
                // TryTake waits up to 30 seconds, so the error is caught even if it arrives after
                // InsertObject returns. The first error taken must be the SqlException of the
                // unreachable server.
                var databaseErrors = new BlockingCollection<Exception>();
                metadataStore.MetadataStoreEventSource.ExceptionHappened += databaseErrors.Add;
                var backup = new QuarantineBackupFacade(metadataStore, objectStore, parser, Guid.NewGuid(), new QuarantineBackupEventManager());

                var body = Encoding.ASCII.GetBytes("Subject: Offer\r\n\r\nbody\r\n");
                // The message body lives in a temporary object of the store. The record refers to
                // it through StoreObjectId and is serialized to XML by the same parser the facade
                // was given.
                var message = objectStore.CreateObject(StoreObjectType.Temporary);
                message.Write(body, (uint)body.Length, IntPtr.Zero);
                var now = DateTime.UtcNow;
                var record = new Metadata
                {
                    Xml = parser.SerializeTypedMetadata(new QuarantineMetadataPayload
                    {
                        StoreObjectId = message.Id, Subject = "Offer", FromAddress = "spammer@example.com", ToAddresses = "admin@example.com",
                        Verdict = VerdictCodes.AntispamSpam, Type = MetadataType.Message, Source = MetadataSource.Antispam,
                        Size = body.Length, RoundedSize = 4096, TimeSent = now, TimeReceived = now, TimeAdded = now, EngineDatabaseCreationTime = now
                    })
                };

                backup.QuarantineBackupInserter.InsertObject(message, record);

                Exception databaseError;
                Assert.True(databaseErrors.TryTake(out databaseError, TimeSpan.FromSeconds(30)));
                Assert.IsType<SqlException>(databaseError);
            }
        }

        [Fact]
        public void MessageTheAntispamRuleBacksUpIsRecordedAsAWholeMessage()
        {
            var parser = new TypedMetadataParser(_xmlSerializerProvider);
            var objectStore = new ObjectStoreFactory().CreateObjectStore(new ObjectStoreSettings { StoreFolder = _storeFolder, NamespaceId = Guid.NewGuid() });
            // RecordedInserts is passed as the backup facade, so Save ends with a Metadata added
            // to that list instead of a database insert.
            var records = new RecordedInserts();
            var saveableObject = new BackupServiceFactory(records, parser, new CurrentTimeProvider(), new EmptyResourceProvider())
                .CreateBackupObjectInserter(null).CreateSaveableObject();

            // What 012 AntispamMessageBackuper adds to the message's own values.
            saveableObject["SpamScanResult"] = KasStatus.Spam;
            saveableObject["ObjectName"] = "Offer.eml";
            saveableObject["Type"] = BackupObjectType.Email;
            saveableObject.ObjectInStore = objectStore.CreateObject(StoreObjectType.Temporary);
            saveableObject.Save();

            // Single also checks that Save made exactly one insert. The assertions expect
            // SpamScanResult Spam to be recorded as the AntispamSpam verdict, and Type Email to be
            // recorded as MetadataType.Message.
            var record = parser.ParseTypedMetadata(records.Single()).Payload;
            Assert.Equal(MetadataType.Message, record.Type);
            Assert.Equal(VerdictCodes.AntispamSpam, record.Verdict);
        }

        [Fact]
        public void MetadataStoreCountsAnUnreachableServerAsAnInaccessibleDatabase()
        {
            var errors = new List<Exception>();
            var events = new MetadataStoreEventsManager();
            // The handler is attached before the store is created, so errors raised while it is
            // built are counted as well. The versioner reports that it cannot work with the
            // current version. Exactly two errors are expected: first the SqlException of the
            // failed connection, then an InvalidOperationException that calls the database
            // inaccessible.
            events.ExceptionHappened += errors.Add;

            using (var metadataStore = CreateMetadataStore(events))
            {
                Assert.False(metadataStore.MetadataStoreVersioner.CanWorkWithCurrentVersion);
            }

            Assert.Equal(2, errors.Count);
            Assert.IsType<SqlException>(errors[0]);
            Assert.Equal("Backup database is inaccessible.", Assert.IsType<InvalidOperationException>(errors[1]).Message);
        }

        [Fact]
        public void NotEqualFiltersOnTheVerdictAndATimeMatchTheOtherRecords()
        {
            // The console's "is not equal to" (BackupNodeResultPane.xml), as the service's backup presentation reads it.
            var notEqual = new EqualityConditionFactory(new Dictionary<string, Func<ISingleValuePropertyFilter, bool, BackupPropertyCondition>>
            {
                { "DictionaryEntry", EqualityConditionFactory.MakeDictionaryCondition }, { "DateTime", EqualityConditionFactory.MakeDateTimeCondition }
            }) { Negated = true };
            // Builds one negated condition for a column. The filter's data holder is a fresh
            // subset object, and its value type and value are set. The factory then turns the
            // filter into a condition using its makers, which are keyed "DictionaryEntry" and
            // "DateTime", the names of the two column types passed below.
            Func<string, Type, SupportedValueType, object, BackupPropertyCondition> condition = (column, type, valueType, value) =>
            {
                var filter = new SingleValuePropertyFilter { FilterData = new SubsetTypeManager().CreateObject<IUniversalFilterDataHolder>(), ValueType = valueType };
                filter.Value = value;
                return notEqual.CreateCondition(new BackupColumnDescriptor(column, column, type), filter);
            };
            // RecordedRequests keeps the criteria that GetObjectIdsInFilter sends and answers with
            // an empty result, so the test inspects the filter as built.
            var requests = new RecordedRequests();

            new BackupPresentation(requests, new TypedMetadataParser(_xmlSerializerProvider), _xmlSerializerProvider, new StringResourcesProviderFactory())
                .GetObjectIdsInFilter(new[]
                {
                    condition("Verdict", typeof(DictionaryEntry), SupportedValueType.DictionaryItem, (int)VerdictCodes.AntispamSpam),
                    condition("TimeSent", typeof(DateTime), SupportedValueType.DateAndTime, new DateTime(2020, 3, 5, 10, 30, 0))
                });

            // The criteria are an And of the two conditions. The verdict condition is itself an
            // And holding one NotEqual predicate, whose parameter is the verdict's name:
            // (int)VerdictCodes.AntispamSpam goes in and "AntispamSpam" comes out. The time
            // condition is a NotEqual predicate with no And around it.
            var predicates = ((AndAggregatedExpression)requests.Single().FilteringCriteria).AggregatedExpressions;
            var verdict = Assert.IsType<BinaryPredicate>(Assert.Single(Assert.IsType<AndAggregatedExpression>(predicates[0]).AggregatedExpressions));
            Assert.Equal(BinaryPredicateTypes.NotEqual, verdict.PredicateType);
            Assert.Equal("AntispamSpam", verdict.Parameter);
            Assert.Equal(BinaryPredicateTypes.NotEqual, Assert.IsType<BinaryPredicate>(predicates[1]).PredicateType);
        }

        /// <summary>
        /// A backup's records that keep the requests they are given and hold no record.
        /// </summary>
        private sealed class RecordedRequests : List<MetadataProvidingCriteria>, IQuarantineBackupMetadataProvider
        {
            public Metadata GetMetadataById(int metadataId) { return null; }
            public StoreMetadata GetStoreMetadataById(int metadataId) { return null; }
            public StoreMetadataProvidingResult GetStoreMetadata(MetadataProvidingCriteria criteria) { return null; }
            public StatisticsCalculationResult[] CalculateStatistics(StatisticsCalculationParameters parameters) { return null; }

            /// <summary>
            /// Records the criteria and returns a result holding no metadata.
            /// </summary>
            public MetadataProvidingResult GetMetadata(MetadataProvidingCriteria criteria)
            {
                Add(criteria);
                return new MetadataProvidingResult(0, new Metadata[0]);
            }
        }

        /// <summary>
        /// A backup whose inserter keeps the records it is given.
        /// </summary>
        private sealed class RecordedInserts : List<Metadata>, IQuarantineBackupFacade, IQuarantineBackupInserter
        {
            /// <summary>
            /// The facade's inserter is the list itself; every other part of the facade is null.
            /// </summary>
            public IQuarantineBackupInserter QuarantineBackupInserter { get { return this; } }
            public IQuarantineBackupMetadataProvider MetadataProvider { get { return null; } }
            public IMetadataCleaner MetadataCleaner { get { return null; } }
            public IMetadataStoreEventSource MetadataStoreEventSource { get { return null; } }
            public IQuarantineBackupEventSource QuarantineBackupEventSource { get { return null; } }
            public IQuarantineBackupDataPurger QuarantineBackupDataPurger { get { return null; } }
            public IMetadataStoreVersioner MetadataStoreVersioner { get { return null; } }

            /// <summary>
            /// Keeps only the metadata; the store object is not read.
            /// </summary>
            public void InsertObject(IStoreObject storeObject, Metadata objectMetadata)
            {
                Add(objectMetadata);
            }
        }

        /// <summary>
        /// The backup's database settings: a free port of this machine, where no server listens.
        /// </summary>
        internal static BackendDatabaseConfiguration UnreachableDatabase()
        {
            var freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            var settings = new BackendDatabaseConfiguration { SqlServerName = IPAddress.Loopback + "," + ((IPEndPoint)freePort.LocalEndpoint).Port, DatabaseName = "Backup" };
            freePort.Stop();
            return settings;
        }

        private MetadataStoreFacade CreateMetadataStore(MetadataStoreEventsManager events)
        {
            // The connection factory receives the server name and database name of these
            // unreachable settings.
            var settings = new BackupConfiguration(UnreachableDatabase());

            return new MetadataStoreFacade(new SqlServerDbConnectionFactory(settings.SqlServerName, settings.DatabaseName, 2), 0, _xmlSerializerProvider,
                                           new ProductMetadataStoreSchemaDefinitions(_xmlSerializerProvider), events);
        }
    }
    /// <summary>
    /// The backup store as the service container (Watchdog3.xml) joins it, over the backup's stored
    /// database settings, which point at a free port of this machine (SQL Server is not here).
    /// </summary>
    [Collection("Service container")]
    public sealed class BackupServiceTests : IDisposable
    {
        private readonly ServiceProviderFactory _service;
        private readonly IConfigurationManager _configManager;
        private readonly object _savedDatabase;
        /// <summary>
        /// Filled by the backup events manager's ExceptionHappened event and drained in order by
        /// StoreErrors.
        /// </summary>
        private readonly BlockingCollection<Exception> _storeErrors = new BlockingCollection<Exception>();

        public BackupServiceTests()
        {
            ServiceStartTests.CreateBases();
            _service = ServiceStartTests.StartService();
            _configManager = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            // The stored database settings are kept before the unreachable ones are saved over
            // them, and the backup's event manager then feeds its errors into _storeErrors.
            _savedDatabase = _configManager.Load(typeof(IBackendDatabaseConfiguration));
            _configManager.Save(BackupTests.UnreachableDatabase());
            ((QuarantineBackupAdaptersEventManager)_service.ServiceContainer.GetObject("backupEventsManager")).ExceptionHappened += _storeErrors.Add;
        }

        public void Dispose()
        {
            // The kept settings are saved back before the service stops.
            _configManager.Save(_savedDatabase);
            ServiceStartTests.StopService(_service);
        }

        /// <summary>
        /// The errors of the backup store, in order, as many as are expected within a minute.
        /// </summary>
        private Type[] StoreErrors(int count)
        {
            Exception error;
            // Each of the count takes waits up to 60 seconds. A missing error leaves null in its
            // place, so comparing with the expected array shows where the run fell short. With a
            // count of 3, the whole call can take up to three minutes.
            return Enumerable.Range(0, count).Select(_ => _storeErrors.TryTake(out error, TimeSpan.FromSeconds(60)) ? error.GetType() : null).ToArray();
        }

        [Fact]
        public void SpamWhoseActionIncludesBackupIsCopiedIntoTheStoreAndItsRecordSentToTheDatabase()
        {
            var saved = _configManager.Load(typeof(IAntispamActionSettings));
            // Changed on a clone so that spam is both rejected and backed up; the finally block
            // saves the loaded original back.
            var actions = new SubsetTypeManager().CloneObject((IAntispamActionSettings)saved);
            actions.Spam.Action = AntispamFilterAction.Reject;
            actions.Spam.BackupMessage = true;
            _configManager.Save(actions);
            try
            {
                // Counts mentions of AsyncMetadataInserter across the startup logs. Splitting on
                // the name gives one piece more than there are mentions, so a log mentioning it
                // twice splits into three pieces and counts 2.
                Func<int> loggedInserts = () => ServiceStartTests.ReadLogs("startup*.log").Sum(log => log.Split(new[] { "AsyncMetadataInserter" }, StringSplitOptions.None).Length - 1);
                var insertsBefore = loggedInserts();
                // A fresh marker in the body lets this message's files in the store be told apart
                // from files left by earlier runs.
                var marker = Guid.NewGuid().ToString();
                var result = AntispamRulesTests.Process(_service.ServiceContainer, marker + " " + AntispamTests.Gtube);

                Assert.Equal(FilterAction.Intercept, result.Item1);
                // The store is made at the first backup: its database is unreachable, and then so is the record's insert.
                Assert.Equal(new[] { typeof(SqlException), typeof(InvalidOperationException), typeof(SqlException) }, StoreErrors(3));
                // The service's store lies under data/store in the running assembly's directory,
                // and two of its files must contain the marker.
                var storeFolder = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", "store");
                Assert.Equal(2, Directory.GetFiles(storeFolder).Count(file => ServiceStartTests.ReadShared(file).Contains(marker)));
                // The insert's error is logged as the backup's.
                Assert.True(SpinWait.SpinUntil(() => loggedInserts() > insertsBefore, TimeSpan.FromSeconds(10)));
            }
            finally
            {
                _configManager.Save(saved);
            }
        }

        [Fact]
        public void BackupCleanerRunByTheTaskManagerReachesTheMetadataStore()
        {
            var taskManager = (ITaskManager)_service.ServiceContainer.GetObject("taskManager");

            // The cleaner is started by hand through its task operator. It reaches the unreachable
            // database and raises the same SqlException and InvalidOperationException pair that
            // the metadata store raises when built on its own.
            taskManager.GetTaskOperator("BackupCleaner").Run(TaskStartReason.Manual);

            Assert.Equal(new[] { typeof(SqlException), typeof(InvalidOperationException) }, StoreErrors(2));
        }
    }
}
