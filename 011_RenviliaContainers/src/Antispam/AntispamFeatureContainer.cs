/*
 * Registers the antispam feature's objects in a lite container, taking some as singletons from a
 * Spring context and building the rest from factory lambdas that call each other's accessors. The
 * lambdas read those accessors only when they run, so a factory can use a property that is
 * assigned later in the constructor. Configuration, logging and the process registrar come from
 * the watchdog container. After all providers are registered, every message the core processor
 * reports as scanned goes to the statistics writer. The persisted exclusions holder and the bases
 * issue date initializer are passed to the eager initializer so they are created at start-up.
 */
using System;
using BusinessRules.Antispam;
using BusinessRules.Antispam.OnScanActions;
using BusinessRules.Antispam.Statistics;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Logging;
using Common.Logging;
using Common.UserScanExclusion;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Exchange.Scanning.Antispam;
using Renvilia.Containers.Watchdog;
using LiteContainer.Spring;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Scanning.Antispam;
using Statistics;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.SecurityForExchange;
using IAntispamMessage = BusinessRules.Antispam.IAntispamMessage;

namespace Renvilia.Containers.Antispam
{
	public class AntispamFeatureContainer : SpringAwareLiteContainerBase
	{
		/// <summary>
		/// Passed with the business rule logger to every logger created through the reactive tests
		/// container.
		/// </summary>
		private const string ComponentName = "Antispam";

		private readonly ReactiveTestsDefaultContainer _reactiveTestsDefaultContainer;
		/// <summary>
		/// The underscored Func fields are singletons built by this class, apart from the injected
		/// reactive tests container; the fields below them are accessors into the Spring context.
		/// </summary>
		private readonly Func<IAntispamStatisticsWriter> _antispamStatisticsWriter;
		private readonly Func<BasesIssueDateInitializer<IAntispamUpdateStatusSubset>> _antispamBasesIssueDateInitializer;
		private readonly Func<PersistedValueHolder<IAntispamUserScanExclusions3>> _antispamUserScanExclusionsSubsetHolder;
		private readonly Func<PersistedValueHolder<IAntispamUserScanExclusions3>> _antispamUserScanExclusionsSubsetHolderPersisted;
		private readonly Func<GroupExpandedUserScanExclusionsProviderArguments<IAntispamUserScanExclusions3>> _antispamGroupExpandedUserScanExclusionsProviderArguments;

		private readonly Func<IAntispamConfigurationProvider> antispamConfigurationProvider;
		private readonly Func<IStatisticsDataSink> antispamStatisticsSubsetAwareDataSink;
		private readonly Func<ICurrentTimeProvider> currentTimeProvider;
		private readonly Func<IAntispamMessageProcessor> antispamMessageProcessor;
		private readonly Func<IComponentLogger> antispamBusinessRuleComponentLogger;
		private readonly Func<Processor> antispamCoreProcessor;
		private readonly Func<IAntispamStatisticsSchemaItemFactory> antispamStatisticsSchemaItemFactory;
		private readonly Func<string> serverHostName;
		private readonly Func<IStatisticsProvider> antispamStatisticsProvider;
		private readonly Func<IComponentLogger<AntispamCompilerEvents>> outprocCompilerLogger;
		private readonly Func<IComponentLogger> antispamEngineComponentLogger;
		private readonly Func<string> localProfilesDirectory;
		private readonly Func<string> antispamServicePath;
		private readonly Func<string> pluginsPath;
		private readonly Func<IConfigurationContainer> antispamUpdaterConfigurationContainer;
		private readonly Func<SynchronizingGuard> antispamBasesGuard;
		private readonly Func<SynchronizedResource<IUpdaterService1Factory>> antispamUpdaterServiceFactory;


		public AntispamFeatureContainer(Enterprise.LiteContainer.ILiteContainer container, IApplicationContextProvider applicationContextProvider, Enterprise.LiteContainer.EagerInitialization.IEagerObjectsInitializer eagerObjectsInitializer, WatchdogContainer watchdogContainer, ReactiveTestsDefaultContainer reactiveTestsDefaultContainer)
			: base(container, applicationContextProvider)
		{
			_reactiveTestsDefaultContainer = reactiveTestsDefaultContainer;

			// Each lookup points its lambda at the field being assigned, in place of the explicit
			// object-name strings used for the scan actions below.
			antispamMessageProcessor = GetSingletonFromSpring<IAntispamMessageProcessor>(() => antispamMessageProcessor);
			antispamBusinessRuleComponentLogger = GetSingletonFromSpring<IComponentLogger>(() => antispamBusinessRuleComponentLogger);
			antispamCoreProcessor = GetSingletonFromSpring<Processor>(() => antispamCoreProcessor);
			antispamConfigurationProvider = GetSingletonFromSpring<IAntispamConfigurationProvider>(() => antispamConfigurationProvider);
			antispamStatisticsSubsetAwareDataSink = GetSingletonFromSpring<IStatisticsDataSink>(() => antispamStatisticsSubsetAwareDataSink);
			currentTimeProvider = GetSingletonFromSpring<ICurrentTimeProvider>(() => currentTimeProvider);
			antispamStatisticsSchemaItemFactory = GetSingletonFromSpring<IAntispamStatisticsSchemaItemFactory>(() => antispamStatisticsSchemaItemFactory);
			serverHostName = GetSingletonFromSpring<string>(() => serverHostName);
			antispamStatisticsProvider = GetSingletonFromSpring<IStatisticsProvider>(() => antispamStatisticsProvider);
			antispamEngineComponentLogger = GetSingletonFromSpring<IComponentLogger>(() => antispamEngineComponentLogger);
			localProfilesDirectory = GetSingletonFromSpring(() => localProfilesDirectory);
			antispamServicePath = GetSingletonFromSpring(() => antispamServicePath);
			pluginsPath = GetSingletonFromSpring(() => pluginsPath);
			outprocCompilerLogger = GetSingletonFromSpring<IComponentLogger<AntispamCompilerEvents>>(() => outprocCompilerLogger);
			antispamUpdaterConfigurationContainer = GetSingletonFromSpring<IConfigurationContainer>(() => antispamUpdaterConfigurationContainer);
			antispamBasesGuard = GetSingletonFromSpring<SynchronizingGuard>(() => antispamBasesGuard);
			antispamUpdaterServiceFactory = GetSingletonFromSpring<SynchronizedResource<IUpdaterService1Factory>>(() => antispamUpdaterServiceFactory);


			// The trailing () resolves each of the five on-scan actions from Spring while the list
			// is built, so all five are fetched when the list is first requested. The list keeps
			// them in the order written.
			AntispamOnMessageScannedActionArray = Container.RegisterSingleton(() => new System.Collections.Generic.List<object>
				{
					GetSingletonFromSpring<FilterActionChooser>("antispamFilterActionChooser")(),
					GetSingletonFromSpring<AntispamMessageBackuper>("antispamMessageBackuper")(),
					GetSingletonFromSpring<MessageSclModifier>("antispamMessageSclModifier")(),
					GetSingletonFromSpring<MessageHeadersWriter>("antispamMessageHeadersWriter")(),
					GetSingletonFromSpring<MessageSubjectModifier>("antispamMessageSubjectModifier")()
				});

			// This factory calls AntispamStaticStatisticsSink(), which is assigned only below. It
			// works because the call happens when the writer is first requested, which must not
			// occur before the constructor has finished.
			_antispamStatisticsWriter = Container.RegisterSingleton(() => _antispamStatisticsWriter, () =>
					new AntispamStatisticsWriter(AntispamStaticStatisticsSink(), antispamStatisticsSchemaItemFactory()));

			// The inner sink writes to the subset-aware sink from Spring using the current time
			// provider. The outer sink adds logging for ComponentDataSinkEvents under the
			// "Antispam" component name.
			AntispamStaticStatisticsSink = Container.RegisterSingleton(() => AntispamStaticStatisticsSink, () => (IComponentDataSink) new LoggingComponentDataSink(
				CreateObjectLogger<ComponentDataSinkEvents>(), new ComponentDataSink(antispamStatisticsSubsetAwareDataSink(), currentTimeProvider())));

			AntispamStatServerImplementation = Container.RegisterSingleton(() => AntispamStatServerImplementation, () => (IStatServerImplementation) new StatServerImplementation(
				CreateReactiveTestsComponentLogger<StatServerImplementationEvents>()));

			// The compiler gets the watchdog's job-object process registrar together with the
			// profiles, service and plugins paths.
			OutprocCompiler = Container.RegisterSingleton(() => OutprocCompiler, () => (IAntispamDataBaseCompiler) new OutOfProcessAntispamCompiler(
				outprocCompilerLogger(), antispamEngineComponentLogger(), watchdogContainer.WatchdogJobObjectProcessRegistrar(), localProfilesDirectory()
				, antispamServicePath(), pluginsPath()));

			// Built from the watchdog config manager, the updater configuration, the bases guard
			// and the updater service factory, and logs to the watchdog kernel logger.
			_antispamBasesIssueDateInitializer = Container.RegisterSingleton(() => _antispamBasesIssueDateInitializer, () => new BasesIssueDateInitializer<IAntispamUpdateStatusSubset>(watchdogContainer.watchdogConfigurationContainer().ConfigManager(),
				antispamUpdaterConfigurationContainer(), antispamBasesGuard(), antispamUpdaterServiceFactory(), watchdogContainer.kernelLogger()));

			// This logger is created under the "Kernel" component name, not "Antispam".
			ScannerComponentLogger = Container.RegisterSingleton(() => ScannerComponentLogger, () =>
					watchdogContainer.CreateComponentLogger<ScanningLoggerEvents>("Kernel"));

			// The logger fills placeholders {0} to {4} by index. Reordering the text changes which
			// value lands where, but not which values are passed.
			AntispamScanningLogger = Container.RegisterSingleton(() => AntispamScanningLogger, () => new TransportScanningLogger<IAntispamMessage, AntispamScanResult>(ScannerComponentLogger(),
				"AntispamScanner", watchdogContainer.commonContainer().currentTimeProvider(), watchdogContainer.watchdogLoggingContainer().CsvFileLoggerContainer().CsvLogger(),
				"Anti-Spam processed the message\tVerdict:\t{3}\tAction performed:\t{4}\tFrom:\t{0}\tTo:\t{1}\tSubject:\t{2}."));

			// The holder starts out with a fresh exclusions subset object created by the subset
			// type manager.
			_antispamUserScanExclusionsSubsetHolder = Container.RegisterSingleton(() => _antispamUserScanExclusionsSubsetHolder,
				() =>
					new PersistedValueHolder<IAntispamUserScanExclusions3>(watchdogContainer.watchdogConfigurationContainer().subsetTypeManager().CreateObject<IAntispamUserScanExclusions3>()));

			((ILiteContainerLifeCycleManager)container).ProvidersRegistrationIsComplete += () => antispamCoreProcessor().MessageScanned += scanContext =>
			{
				// The writer is resolved on every event, so the first scanned message is what
				// builds it and its statistics sink. The handler is attached only once
				// registration has finished, so resolving the core processor does not run ahead of
				// providers that are still being registered.
				_antispamStatisticsWriter().WriteStatisticsForScannedMessage(scanContext);
			};

			// The factory returns the plain holder singleton, so both fields refer to the same
			// holder instance. Only its Value property is handed to the persistence manager to
			// save and restore.
			_antispamUserScanExclusionsSubsetHolderPersisted = watchdogContainer.RegisterSingletonWithPersistenceManager(
				() => _antispamUserScanExclusionsSubsetHolderPersisted,
				() => _antispamUserScanExclusionsSubsetHolder(),
				(IInitializedPersistenceManagerConfigurator configurer, PersistedValueHolder<IAntispamUserScanExclusions3> item) => configurer.AddPersistedProperty(() => item.Value));

			

			// If this were resolved only on demand, the persisted exclusions would stay unloaded
			// until something first asked for them.
			eagerObjectsInitializer.Add(() => _antispamUserScanExclusionsSubsetHolderPersisted);

			// The arguments wrap the plain holder, which is the same instance the persistence
			// manager fills.
			_antispamGroupExpandedUserScanExclusionsProviderArguments = Container.RegisterSingleton(() =>
				_antispamGroupExpandedUserScanExclusionsProviderArguments, () =>
					watchdogContainer.watchdogConfigurationContainer().CreateGroupExpandedUserScanExclusionsProviderArguments(_antispamUserScanExclusionsSubsetHolder()));

			GroupExpandedAntispamUserScanExclusionsSubsetProvider = Container.RegisterSingleton(() =>
				GroupExpandedAntispamUserScanExclusionsSubsetProvider, () =>
					new GroupExpandedAntispamUserScanExclusionsSubsetProvider(_antispamGroupExpandedUserScanExclusionsProviderArguments()));

			// The bases issue date initializer does its work when first resolved, so it is added
			// here to make that happen at start-up.
			eagerObjectsInitializer.Add(() => _antispamBasesIssueDateInitializer);

		}

		/// <summary>
		/// Both logger helpers go through the reactive tests container, using the "Antispam"
		/// component name and the business rule logger from Spring.
		/// </summary>
		private IObjectLogger<T> CreateObjectLogger<T>() where T : struct
		{
			return _reactiveTestsDefaultContainer.CreateObjectLogger<T>(ComponentName, antispamBusinessRuleComponentLogger());
		}

		private IComponentLogger<T> CreateReactiveTestsComponentLogger<T>() where T : struct
		{
			return _reactiveTestsDefaultContainer.CreateReactiveTestsComponentLogger<T>(ComponentName, antispamBusinessRuleComponentLogger());
		}

		/// <summary>
		/// Each public accessor is assigned once in the constructor and returns the registered
		/// singleton when called.
		/// </summary>
		public Func<System.Collections.Generic.List<object>> AntispamOnMessageScannedActionArray { get; private set; }

		public Func<IComponentDataSink> AntispamStaticStatisticsSink { get; private set; }

		public Func<IStatServerImplementation> AntispamStatServerImplementation { get; private set; }

		public Func<IAntispamDataBaseCompiler> OutprocCompiler { get; private set; }

		public Func<IComponentLogger<ScanningLoggerEvents>> ScannerComponentLogger { get; private set; }

		public Func<TransportScanningLogger<IAntispamMessage, AntispamScanResult>> AntispamScanningLogger { get; private set; }

		public Func<GroupExpandedAntispamUserScanExclusionsSubsetProvider> GroupExpandedAntispamUserScanExclusionsSubsetProvider { get; private set; }
	}
}
