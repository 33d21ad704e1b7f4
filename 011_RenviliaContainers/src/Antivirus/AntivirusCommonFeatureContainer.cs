/*
 * Builds the antivirus component's objects on the lite container: it first takes shared services
 * from Spring, then registers singletons for statistics sinks, the stat server, a bases issue-date
 * initializer with its synchronizing guard, and user scan exclusion providers. Each registration
 * yields a Func that hands out the object, and each factory lambda runs only when invoked. That
 * lets a factory name a property assigned later in the constructor, provided nothing invokes it
 * earlier. Two registrations are queued with the eager objects initializer. A static helper
 * applies default filter actions and performance settings to any AntivirusSettings subtype.
 */
using System;
using BusinessRules.Antivirus;
using Common;
using Common.Logging;
using Common.UserScanExclusion;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Enterprise.Common.Resources;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Logging;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Enterprise.Updater.Controller;
using Enterprise.Updater.Tasks;
using Renvilia.Containers.Watchdog;
using Renvilia.ReactiveTests;
using LiteContainer.Spring;
using ReactiveTests.Interfaces;
using Resources;
using Statistics;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.SecurityForExchange;

namespace Renvilia.Containers.Antivirus
{
	public class AntivirusCommonFeatureContainer : SpringAwareLiteContainerBase
	{
		/// <summary>
		/// Passed as the component name to every logger made by the two logger helpers below.
		/// </summary>
		public const string ComponentName = "Antivirus";
		/// <summary>
		/// Kept only to create loggers through CreateObjectLogger and
		/// CreateReactiveTestsComponentLogger.
		/// </summary>
		private readonly ReactiveTestsDefaultContainer _reactiveTestsDefaultContainer;
		private readonly Func<BasesIssueDateInitializer<IAntivirusUpdateStatusSubset>> _antivirusBasesIssueDateInitializer;
		private readonly Func<IStatisticsDataSink> antivirusStatisticsSubsetAwareDataSink;
		private readonly Func<ICurrentTimeProvider> currentTimeProvider;
		private readonly Func<IConfigurationContainer> antivirusUpdaterConfigurationContainer;
		private readonly Func<SynchronizedResource<IUpdaterService1Factory>> antivirusUpdaterServiceFactory;
		/// <summary>
		/// Holds an exclusion settings object made by the watchdog subset type manager; the
		/// persisted field below resolves to this same holder.
		/// </summary>
		private readonly Func<PersistedValueHolder<IAntivirusExclusionSettings3>> _antivirusUserScanExclusionsParentSubsetHolder;
		private readonly Func<PersistedValueHolder<IAntivirusExclusionSettings3>> _antivirusUserScanExclusionsParentSubsetHolderPersisted;
		private readonly Func<GroupExpandedUserScanExclusionsProviderArguments<IAntivirusExclusionSettings3>> _antivirusGroupExpandedUserScanExclusionsProviderArguments;

		public AntivirusCommonFeatureContainer(ILiteContainer container,
			IApplicationContextProvider applicationContextProvider,
			ReactiveTestsDefaultContainer reactiveTestsDefaultContainer,
			WatchdogContainer watchdogContainer,
			IEagerObjectsInitializer eagerObjectsInitializer)
			: base(container, applicationContextProvider)
		{
			_reactiveTestsDefaultContainer = reactiveTestsDefaultContainer;
			// The Spring references are fetched first because the factory lambdas registered below
			// call them.
			antivirusEngineComponentLogger = GetSingletonFromSpring(() => antivirusEngineComponentLogger);
			antivirusStatisticsSubsetAwareDataSink = GetSingletonFromSpring(() => antivirusStatisticsSubsetAwareDataSink);
			currentTimeProvider = GetSingletonFromSpring(() => currentTimeProvider);
			antivirusUpdaterConfigurationContainer = GetSingletonFromSpring(() => antivirusUpdaterConfigurationContainer);
			antivirusUpdaterServiceFactory = GetSingletonFromSpring(() => antivirusUpdaterServiceFactory);

			// Layers the sink: a ComponentDataSink over the subset-aware data sink and time
			// provider, wrapped in a logging sink whose logger comes from CreateObjectLogger.
			AntivirusStaticStatisticsSink = Container.RegisterSingleton(() => AntivirusStaticStatisticsSink, () => (IComponentDataSink) new LoggingComponentDataSink(
				CreateObjectLogger<ComponentDataSinkEvents>(),
				new ComponentDataSink(antivirusStatisticsSubsetAwareDataSink(), currentTimeProvider())));
			AntivirusStatServerImplementation = Container.RegisterSingleton(() => AntivirusStatServerImplementation, () =>
				new StatServerImplementation(
					CreateReactiveTestsComponentLogger<StatServerImplementationEvents>()));
			// This factory calls AntivirusBasesGuard, which is assigned a few statements later. It
			// works because the lambda runs only when invoked, so nothing may resolve this
			// initializer before that assignment.
			_antivirusBasesIssueDateInitializer = Container.RegisterSingleton(() => _antivirusBasesIssueDateInitializer, () =>
				new AntivirusBasesIssueDateInitializer(
					(IConfigurationManager) watchdogContainer.watchdogConfigurationContainer().ConfigManager(),
					antivirusUpdaterConfigurationContainer(),
					AntivirusBasesGuard(),
					antivirusUpdaterServiceFactory(),
					watchdogContainer.kernelLogger()));
			eagerObjectsInitializer.Add(() => _antivirusBasesIssueDateInitializer);
			AntivirusBasesGuard = container.RegisterSingleton(() => AntivirusBasesGuard, () => new SynchronizingGuard());
			_antivirusUserScanExclusionsParentSubsetHolder = Container.RegisterSingleton(() => _antivirusUserScanExclusionsParentSubsetHolder, () => new PersistedValueHolder<IAntivirusExclusionSettings3>(watchdogContainer.watchdogConfigurationContainer().subsetTypeManager().CreateObject<IAntivirusExclusionSettings3>()));
			// The factory returns the holder from the registration above rather than a new one.
			// The configurer then marks that holder's Value as a persisted property, so both Funcs
			// share one object.
			_antivirusUserScanExclusionsParentSubsetHolderPersisted = watchdogContainer.RegisterSingletonWithPersistenceManager(() => _antivirusUserScanExclusionsParentSubsetHolderPersisted, () => _antivirusUserScanExclusionsParentSubsetHolder(), (configurer, item) => configurer.AddPersistedProperty(() => item.Value));
			eagerObjectsInitializer.Add(() => _antivirusUserScanExclusionsParentSubsetHolderPersisted);
			 // Built from the unpersisted holder Func, which resolves to the same holder object
			 // that the persistence manager registration uses.
			 _antivirusGroupExpandedUserScanExclusionsProviderArguments = Container.RegisterSingleton(() => _antivirusGroupExpandedUserScanExclusionsProviderArguments, () => watchdogContainer.watchdogConfigurationContainer().CreateGroupExpandedUserScanExclusionsProviderArguments<IAntivirusExclusionSettings3>(_antivirusUserScanExclusionsParentSubsetHolder()));
			 GroupExpandedAntivirusUserScanExclusionsSubsetProvider = Container.RegisterSingleton(() => GroupExpandedAntivirusUserScanExclusionsSubsetProvider, () => new GroupExpandedAntivirusUserScanExclusionsSubsetProvider(_antivirusGroupExpandedUserScanExclusionsProviderArguments()));
		}

		public Func<IComponentDataSink> AntivirusStaticStatisticsSink { get; private set; }
		public Func<IStatServerImplementation> AntivirusStatServerImplementation { get; private set; }
		/// <summary>
		/// Sets both error and timeout filter actions to Allow and replaces any existing
		/// PerformanceSettings with one that skips repeated scanning and times out after 180
		/// seconds. It returns the argument itself, so a caller keeps the derived type and can
		/// chain the call.
		/// </summary>
		public static TAntivirusSettings InitializeAntivirusSettings<TAntivirusSettings>(TAntivirusSettings antivirusSettings) where TAntivirusSettings : AntivirusSettings
		{
			antivirusSettings.ErrorFilterAction = InterceptorContext.FilterAction.Allow;
			antivirusSettings.TimeoutFilterAction = InterceptorContext.FilterAction.Allow;
			antivirusSettings.PerformanceSettings = new AntivirusPerformanceSettings
				{
					SkipRepeatedScanning = true,
					TimeoutInSeconds = 180
				};
			return antivirusSettings;
		}

		/// <summary>
		/// Both helpers route through the Spring-provided antivirus engine logger, so they must not
		/// run before that member is assigned in the constructor.
		/// </summary>
		private IObjectLogger<T> CreateObjectLogger<T>() where T : struct => _reactiveTestsDefaultContainer.CreateObjectLogger<T>(ComponentName, antivirusEngineComponentLogger());
		private IComponentLogger<T> CreateReactiveTestsComponentLogger<T>() where T : struct => _reactiveTestsDefaultContainer.CreateReactiveTestsComponentLogger<T>(ComponentName, antivirusEngineComponentLogger());

		#region ResourceDependencies

		#region Antivirus components

		public Func<IGuard> AntivirusBasesGuard { get; private set; }

		public Func<GroupExpandedAntivirusUserScanExclusionsSubsetProvider> GroupExpandedAntivirusUserScanExclusionsSubsetProvider { get; private set; }

		#endregion

		#region Spring components

		public Func<IComponentLogger> antivirusEngineComponentLogger { get; private set; }


		#endregion

		#endregion
	}
}
