/*
 * Builds and wires the objects of the out-of-process antispam service, then publishes five of them
 * to clients. Each component is a singleton factory stored in a Func property. The factories read
 * other properties only when they run, so the constructor must assign every property before it
 * invokes any of them. The scanner, manager, binaries version provider and session pool resetter
 * all resolve to one lazy wrapper. That wrapper builds the real scanner from parameters that pull
 * in the synchronized KAS engine, the shared common container and the KAS common container.
 */
using System;
using System.Linq;
using System.Reflection;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Pelnelix.Interfaces;
using Enterprise.Pelnelix.Interop.Managed;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Common.Localizing;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using Updater.BusinessRules.SecurityForExchange;
using Updater.BusinessRules.UpdaterTransactions;

namespace Renvilia.Containers.Antispam
{
	public class AntispamScannerContainer
	{
		/// <summary>
		/// Used both as the component name for the common out-of-process container and as the name
		/// handed to the logging switcher.
		/// </summary>
		private const string AntispamLoggerComponentName = "AntispamEngine";

		public AntispamScannerContainer(ILiteContainer container, IEagerObjectsInitializer eagerObjectsInitializer)
		{
			_container = container;

			// Built directly rather than registered, because almost every factory below reads its
			// CommonContainer or ObjectStoreContainer.
			CommonOutprocServiceContainer = new CommonOutprocServiceContainer(
				container, eagerObjectsInitializer, AntispamLoggerComponentName);

			KasCommonContainer =
				container.RegisterSingleton(() => new KasCommonContainer(_container, eagerObjectsInitializer, CommonOutprocServiceContainer.CommonContainer));

			MoebiusContainer =
				container.RegisterSingleton(() => new MoebiusContainer(
					_container, eagerObjectsInitializer, CommonOutprocServiceContainer.CommonContainer, KasCommonContainer, () => this));

			ReactiveTestsDefaultContainer =
				container.RegisterSingleton(
					() => this.ReactiveTestsDefaultContainer,
					() => new ReactiveTestsDefaultContainer(_container));

			// The wrapper receives the registered scanner factory rather than a built scanner. The
			// scanner and its parameters are therefore built only when that factory is invoked.
			AntispamScannerLazyWrapper =
				container.RegisterSingleton(
					() => new AntispamScannerLazyWrapper(
						_container.RegisterSingleton(() => new AntispamScanner(AntispamScannerParameters()))));

			// These four published views all return the same wrapper instance, cast to each
			// interface.
			AntispamScanner = () => AntispamScannerLazyWrapper();
			AntispamScannerManager = () => AntispamScannerLazyWrapper();
			AntispamBinariesVersionProvider = () => AntispamScannerLazyWrapper();
			KasSessionPoolResetter = () => AntispamScannerLazyWrapper();

			BasesSmokeTester = _container.RegisterSingleton(
				()=> this.BasesSmokeTester,
				() => new BusinessRules.Antispam.AntispamCompilationArtifactsCheckingBasesSmokeTester(KasCommonContainer().AntispamBasesFolder()));

			AntispamScannerParameters = container.RegisterSingleton(
				() => this.AntispamScannerParameters,
				() => new AntispamScannerParameters(
					CommonOutprocServiceContainer.ObjectStoreContainer.ObjectStore(),
					KasEngine(),
					KasCommonContainer().AntispamEngineComponentLogger(),
					CommonOutprocServiceContainer.CommonContainer.TimeoutingExecuter(),
					KasCommonContainer().DatabasePath(),
					KasCommonContainer().PluginsPath(),
					int.Parse(ResourcesBrandInvariantResourceProviderHelper.GetString_Service_ApplicationIdentifier(
						CommonOutprocServiceContainer.CommonContainer.ResourceProvider())),
					new Version(Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyFileVersionAttribute), false).OfType<AssemblyFileVersionAttribute>().Single().Version),
					KasDatabaseWithSessionPoolParameters()));

			// Consumers here, the parameters and the logging switcher, receive the
			// SynchronizedAntispamEngine wrapper. The raw interop engine is reachable only through
			// UnsynchronizedKasEngine.
			KasEngine = container.RegisterSingleton(
				() => this.KasEngine,
				() => new SynchronizedAntispamEngine(UnsynchronizedKasEngine()));

			KasDatabaseWithSessionPoolParameters = container.RegisterSingleton(
				() => this.KasDatabaseWithSessionPoolParameters,
				() => new KasDatabaseWithSessionPoolParameters(
					CommonOutprocServiceContainer.CommonContainer.SubsetUpdatingNotifier(),
					CommonOutprocServiceContainer.CommonContainer.SubsetTypeManager(),
					CommonOutprocServiceContainer.CommonContainer.ConfigurationManager(),
					KasCommonContainer().AntispamEngineComponentLogger(),
					CommonOutprocServiceContainer.CommonContainer.JobExecuter(),
					12));

			UnsynchronizedKasEngine = container.RegisterSingleton(
				() => this.UnsynchronizedKasEngine,
				() => new Exchange.Scanning.Antispam.Interop.KasEngine(
					KasCommonContainer().RenviliaPelnelixServiceLocator(),
					PelnelixAllocatorFactory(),
					KasCommonContainer().AntispamWorkingDirectory(),
					KasCommonContainer().AntispamServicePath()));

			PelnelixAllocatorFactory = container.RegisterSingleton(
				() => PelnelixAllocatorFactory,
				() => new HeapPelnelixAllocatorFactory());

			// Registered on the common container with a persistence manager, which persists the
			// switcher's LoggerSettings through the configurer callback.
			AntispamEngineLoggingSwitcher = CommonOutprocServiceContainer.CommonContainer.RegisterSingletonWithPersistenceManager(
				() => AntispamEngineLoggingSwitcher,
				() => new AntispamEngineLoggingSwitcher(
					KasEngine(),
					AntispamScannerManager,
					BasesSmokeTester(),
					AntispamLoggerComponentName,
					ReactiveTestsDefaultContainer().CreateObjectLogger<AntispamEngineLoggingSwitcherEvents>(
						"AntispamOutproc", CommonOutprocServiceContainer.CommonContainer.ComponentLogger())),
				(configurer, switcher) => 
					configurer.AddPersistedProperty<ILoggerSettings>(() => switcher.LoggerSettings));

			CytazoConfigurationUpdater = container.RegisterSingleton(
				() => this.CytazoConfigurationUpdater,
				() => new CytazoConfigurationUpdater(
					KasCommonContainer().AntispamBasesFolder(),
					KasCommonContainer().RenviliaPelnelixServiceLocator()));

			// Invoking these Funcs here builds the scanner wrapper, its parameters, the engine and
			// the CYTAZO updater before publishing.
			CommonOutprocServiceContainer.PublishServices(new[]
			{
				Enterprise.Common.ServiceInfrastructure.PublishedService.GenericCreatePublishedService<IAntispamScanner>(AntispamScanner()),
				Enterprise.Common.ServiceInfrastructure.PublishedService.GenericCreatePublishedService<IAntispamScannerManager>(AntispamScannerManager()),
				Enterprise.Common.ServiceInfrastructure.PublishedService.GenericCreatePublishedService(AntispamBinariesVersionProvider()),
				Enterprise.Common.ServiceInfrastructure.PublishedService.GenericCreatePublishedService<ICytazoConfigurationUpdater>(CytazoConfigurationUpdater()),
				Enterprise.Common.ServiceInfrastructure.PublishedService.GenericCreatePublishedService<IKasSessionPoolResetter>(KasSessionPoolResetter())
			});

			// These calls build the three sub-containers if nothing above has done so yet.
			// MoebiusContainer, for instance, is not reached by the publish step.
			KasCommonContainer();
			MoebiusContainer();
			ReactiveTestsDefaultContainer();

			// Loads the optional reactive tests container by assembly-qualified type name and
			// passes it this fully wired container.
			OptionalContainerLoader.Load(
				"Renvilia.Containers.ReactiveTests.Optional.AntispamScannerReactiveTestsContainer, Renvilia.Containers.ReactiveTests.Optional",
				CommonOutprocServiceContainer.CommonContainer.ComponentLogger(),
				_container, eagerObjectsInitializer, this);
			
			// Hands the eager initializer a lambda that returns the switcher's factory, rather
			// than building the switcher here.
			eagerObjectsInitializer.Add(() => AntispamEngineLoggingSwitcher);
		}

		/// <summary>
		/// Same instance as the constructor's container argument. The lambdas capture this field.
		/// </summary>
		private readonly ILiteContainer _container;

		public CommonOutprocServiceContainer CommonOutprocServiceContainer { get; private set; }

		public Func<IAntispamScanner> AntispamScanner { get; private set; }
		public Func<IAntispamScannerManager> AntispamScannerManager { get; private set; }
		public Func<IAntispamBinariesVersionProvider> AntispamBinariesVersionProvider { get; private set; }
		public Func<ICytazoConfigurationUpdater> CytazoConfigurationUpdater { get; private set; }
		public Func<IKasSessionPoolResetter> KasSessionPoolResetter { get; private set; }

		public Func<AntispamScannerLazyWrapper> AntispamScannerLazyWrapper { get; private set; }

		public Func<IBasesSmokeTester> BasesSmokeTester { get; private set; }
		public Func<AntispamScannerParameters> AntispamScannerParameters { get; private set; }

		public Func<IKasEngine> KasEngine { get; private set; }
		public Func<IKasEngine> UnsynchronizedKasEngine { get; private set; }
		public Func<KasDatabaseWithSessionPoolParameters> KasDatabaseWithSessionPoolParameters { get; private set; }

		public Func<IPelnelixAllocatorFactory> PelnelixAllocatorFactory { get; private set; }

		public Func<AntispamEngineLoggingSwitcher> AntispamEngineLoggingSwitcher { get; private set; }

		public Func<KasCommonContainer> KasCommonContainer { get; private set; }

		public Func<MoebiusContainer> MoebiusContainer { get; private set; }

		public Func<ReactiveTestsDefaultContainer> ReactiveTestsDefaultContainer { get; private set; }
	}
}
