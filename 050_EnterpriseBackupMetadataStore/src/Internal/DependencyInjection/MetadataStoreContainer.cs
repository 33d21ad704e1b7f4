/*
 * Builds and wires the services of the metadata store, filling any service the caller left unset
 * with a default implementation. Callers may set properties after construction and must then call
 * Configure before reading the services. Configure resolves the schemas, validator and limits,
 * then checks whether the database can be reached and which versioner applies. It creates the
 * query, insert, cleanup and update agents whatever the database state. The database is installed
 * only when the versioner accepts the current version. Dispose releases only the two job executers
 * this container created itself.
 */
using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Backup.MetadataStore.Internal.AsynchronousMetadataInserter;
using Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.DatabaseInstallation;
using Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode;
using Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering;
using Enterprise.Backup.MetadataStore.Internal.MetadataValidation;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.IO;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Common.Threading.Logic;
using Enterprise.Common.XmlSerialization;
using System;
using System.Data.Common;
using System.IO;
using System.Xml.Schema;

namespace Enterprise.Backup.MetadataStore.Internal.DependencyInjection
{
	internal sealed class MetadataStoreContainer : IDisposable
	{
		#region Declarations

		/// <summary>
		/// Set only when Configure creates the default delayed executer; a caller-supplied
		/// DelayedJobExecuter leaves it null, so Dispose does not release what the caller owns.
		/// </summary>
		IJobExecuter _databaseInstallerJobExecuter;

		/// <summary>
		/// Set only when the default async inserter is built; it is the queue that inserter runs
		/// on, and this container disposes it.
		/// </summary>
		IJobExecuter _metadataInserterJobExecuter;

		#endregion

		#region Properties

		/// <summary>
		/// Zero counts as unset; Configure replaces it with 5000 before passing it to the async
		/// inserter.
		/// </summary>
		public uint InsertDelayOnErrorInMilleseconds { get; set; }

		/// <summary>
		/// Zero counts as unset; Configure replaces it with 10000. It sets the capacity of the
		/// limited job queue behind the async inserter.
		/// </summary>
		public uint MaxMetadataQueueLength { get; set; }

		public IXmlSerializerProvider XmlSerializerProvider { get; private set; }

		public IDatabaseConnectionFactory DatabaseConnectionFactory { get; private set; }

		public IMetadataStoreSchemaDefinitions MetadataStoreDefinitions { get; private set; }

		public string PayloadSchema { get; set; }

		/// <summary>
		/// Each read parses PayloadSchema again and compiles a new schema set, so every consumer
		/// gets its own instance. The handler passed to XmlSchema.Read rethrows any schema error,
		/// so a malformed schema throws on read. PayloadSchema must be set first, which Configure
		/// does.
		/// </summary>
		public XmlSchemaSet PayloadSchemaSet
		{
			get
			{
				var payloadSchemaSet = new XmlSchemaSet();

				using (var strReader = new StringReader(PayloadSchema))
				{
                    var schema = XmlSchema.Read(strReader, (_, args) => { throw args.Exception; });
					
					payloadSchemaSet.Add(schema);
				}

				payloadSchemaSet.Compile();

				return payloadSchemaSet;
			}
		}
        
        //Other services
		public IDelayedJobExecuter DelayedJobExecuter { get; set; }
		public IMetadataInserter SyncMetadataInserter { get; set; }
		public IAsyncMetadataInserter AsyncMetadataInserter { get; set; }
		public IMetadataProvider MetadataProvider { get; set; }
		public IMetadataCleaner MetadataCleaner { get; set; }
		public IMetadataUpdater MetadataUpdater { get; set; }
		public string DatabaseCreationScript { get; set; }
        public string InitialBackupConfigurationFileName { get; set; }
		public DatabaseSchemaDescription DatabaseSchemaDescription { get; set; }
		public IDatabaseInstaller DatabaseInstaller { get; set; }
		public IFilteringExpressionProcessor FilteringExpressionProcessor { get; set; }
		public MetadataStoreEventsManager MetadataStoreEventsManager { get; set; }
		public IMetadataValidator MetadataValidator { get; set; }
		public IMetadataStoreVersioner MetadataStoreVersioner { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// These four dependencies have no defaults, so each one is checked for null.
		/// </summary>
		public MetadataStoreContainer(IMetadataStoreSchemaDefinitions metadataStoreDefinitions, IXmlSerializerProvider xmlSerializerProvider, MetadataStoreEventsManager metadataStoreEventsManager, IDatabaseConnectionFactory databaseConnectionFactory)
		{
			AdvancedGuard.CheckValuesNotNull(new { metadataStoreDefinitions, xmlSerializerProvider, metadataStoreEventsManager, databaseConnectionFactory });

			MetadataStoreDefinitions = metadataStoreDefinitions;
			XmlSerializerProvider = xmlSerializerProvider;
			MetadataStoreEventsManager = metadataStoreEventsManager;
			DatabaseConnectionFactory = databaseConnectionFactory;
		}

		#endregion

		#region Public members

		/// <summary>
		/// Values the caller set before this call are kept; only nulls, and zeros for the two
		/// numeric limits, are replaced. PayloadSchema is resolved first because PayloadSchemaSet,
		/// and therefore the validator and the inserters, read it. The limits are settled before
		/// the agents are built because the async inserter receives them.
		/// </summary>
		public void Configure()
		{
			PayloadSchema = PayloadSchema ??  AdvancedGuard.GetNotNullProperty(() => MetadataStoreDefinitions).PayloadSchemaDefinition;
			DatabaseSchemaDescription = DatabaseSchemaDescription ?? MetadataStoreDefinitions.DatabaseSchemaDefinition;

            if (DelayedJobExecuter == null)
            {
                _databaseInstallerJobExecuter = new ThreadPooledJobExecuter();

                DelayedJobExecuter = new DelayedJobExecuter(_databaseInstallerJobExecuter);
            }

			MetadataValidator = MetadataValidator ?? new MetadataValidator(PayloadSchemaSet);

			// For example, leaving MaxMetadataQueueLength at 0 gives a queue of 10000 jobs, while
			// 500 stays 500.
			MaxMetadataQueueLength = MaxMetadataQueueLength == 0 ? 10000 : MaxMetadataQueueLength;
			InsertDelayOnErrorInMilleseconds = InsertDelayOnErrorInMilleseconds == 0 ? 5000 : InsertDelayOnErrorInMilleseconds;
			
			SetupMetadataDatabaseAndAgents();
		}

		/// <summary>
		/// Injected services are not disposed here; only the executers created by Configure are.
		/// </summary>
		public void Dispose()
		{
            if (_databaseInstallerJobExecuter != null)
                _databaseInstallerJobExecuter.Dispose();

            if (_metadataInserterJobExecuter != null)
                _metadataInserterJobExecuter.Dispose();
		}

		#endregion

		#region Private members

		/// <summary>
		/// possibleFailureDescription records which connection branch ran, so a later version
		/// rejection is reported as either an unreachable or an incompatible database. The agents
		/// are set up before the version check, so the service properties are filled even when
		/// installation is skipped.
		/// </summary>
		void SetupMetadataDatabaseAndAgents()
		{
			string possibleFailureDescription = null; 

			DatabaseUtilities.CheckDatabaseConnectability(DatabaseConnectionFactory,
				onSuccessfulConnection: () =>
				{
					possibleFailureDescription = "Backup database is incompatible.";
					// A caller-supplied versioner is kept only when the connection succeeds; on
					// failure it is always replaced below.
					MetadataStoreVersioner = MetadataStoreVersioner ?? new MetadataStoreVersioner(DatabaseConnectionFactory, DatabaseSchemaDescription.Version);
				},
				onFailedConnection: exception => 
				{
					possibleFailureDescription = "Backup database is inaccessible.";
					MetadataStoreEventsManager.OnExceptionHappened(exception);

					MetadataStoreVersioner = new InaccessibleMetadataStoreVersioner();
				});
			
			SetupMetadataAgents();

			// A rejected version is reported through the events manager instead of being thrown,
			// and database installation is skipped.
			if (!MetadataStoreVersioner.CanWorkWithCurrentVersion)
			{
				MetadataStoreEventsManager.OnExceptionHappened(new InvalidOperationException(possibleFailureDescription));

				return;
			}

			SetupMetadataDatabase();
		}

		
		void SetupMetadataAgents()
		{
			// The aggregated processor receives the outer processor, so the children of an And or
			// Or expression are dispatched back through the whole processor list.
			if (FilteringExpressionProcessor == null)
			{
				var filteringExpressionProcessor = new FilteringExpressionProcessor();

				filteringExpressionProcessor.FilteringExpressionProcessors = new IFilteringExpressionProcessor[]
				{
					new AggregatedExpressionProcessor(filteringExpressionProcessor),
					new AlwaysPositivePredicateExpressionProcessor(),
					new BinaryPredicateExpressionProcessor(),
					new EnumerationPredicateExpresionProcessor(),
					new RangePredicateExpressionProcessor()
				};

				FilteringExpressionProcessor = filteringExpressionProcessor;
			}

			// The synchronous inserter must exist before the async one because the async inserter
			// wraps it.
			SyncMetadataInserter = SyncMetadataInserter ?? new SqlServerMetadataInserter(DatabaseConnectionFactory, DatabaseSchemaDescription, PayloadSchemaSet, MetadataStoreEventsManager);

			if (AsyncMetadataInserter == null)
            {
                // The blocking queue is capped at MaxMetadataQueueLength jobs. The cleanup flags
                // combine cancelling current jobs with ignoring queued ones.
                _metadataInserterJobExecuter = new ThreadPooledJobExecuteQueue(new BlockingQueue<Job>(new LimitedQueue<Job>((int)MaxMetadataQueueLength)),
                                                                               JobExecuterCleanupBehaviour.CancelCurrentJobs | JobExecuterCleanupBehaviour.IgnoreQueuedJobs);
                
                AsyncMetadataInserter = new AsyncMetadataInserter(_metadataInserterJobExecuter, 
																  SyncMetadataInserter,
																  MetadataStoreEventsManager, 
																  InsertDelayOnErrorInMilleseconds, 
																  MetadataValidator, 
																  DatabaseConnectionFactory);
            }

			MetadataCleaner = MetadataCleaner ?? new SqlServerMetadataCleaner(DatabaseConnectionFactory, MetadataStoreEventsManager);
			MetadataProvider = MetadataProvider ?? new SqlServerMetadataProvider(DatabaseConnectionFactory, FilteringExpressionProcessor);
			// Built after MetadataProvider because the updater takes it.
			MetadataUpdater = MetadataUpdater ?? new SqlServerMetadataUpdater(MetadataProvider, DatabaseConnectionFactory, DatabaseSchemaDescription, PayloadSchemaSet);
		}

		/// <summary>
		/// Runs only after the versioner has accepted the database version.
		/// </summary>
		void SetupMetadataDatabase()
		{
			DatabaseCreationScript = DatabaseCreationScript ?? MetadataStoreDefinitions.DatabaseCreationScript;

			// The one-minute delay and the delayed executer are both given to the repeatable
			// installer, which wraps the plain installer.
			var onActionDelay = TimeSpan.FromMinutes(1);
			
			DatabaseInstaller = DatabaseInstaller ?? new RepeatableDatabaseInstaller(MetadataStoreEventsManager,
			                                                                         onActionDelay,
			                                                                         new DatabaseInstaller(DatabaseConnectionFactory, DatabaseCreationScript),
			                                                                         DelayedJobExecuter);
			
			// Install is called even when the caller supplied DatabaseInstaller.
			DatabaseInstaller.Install();
		}

		#endregion
	}
}
