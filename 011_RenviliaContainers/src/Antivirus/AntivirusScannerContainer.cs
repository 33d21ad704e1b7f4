/*
 * Builds the antivirus scanner out-of-process service. It registers the engine chain as lazily
 * created singletons in the lite container: native antivirus, engine factory, configuration,
 * object provider, guard and facade. It puts a scanner service and a scanner manager on top of the
 * facade and publishes both through the shared out-of-process service container. Each registration
 * lambda reads the other fields only when it runs, so registrations may appear in any order, but
 * nothing may be resolved before every field is assigned.
 */
#region using

using System;
using System.IO;
using System.ServiceProcess;
using BusinessRules.Antivirus.AntivirusScannerService;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Scanning.Antivirus;
using Enterprise.Updater.Tasks;
using LiteContainer.Spring;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop.Facade;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.SecurityForExchange;
using Microsoft.Practices.EnterpriseLibrary.Logging;

#endregion

namespace Renvilia.Containers.Antivirus
{
    public class AntivirusScannerContainer
    {
        #region Fields
        /// <summary>
        /// Supplies the common container, object store, component logger and service publishing
        /// under the name "AntivirusScanner".
        /// </summary>
        private readonly CommonOutprocServiceContainer _commonOutprocServiceContainer;

        private readonly Func<IAntivirusScannerService> _antivirusScannerService;
        private readonly Func<IAntivirusScannerManager> _antivirusScannerManager;
        private readonly Func<AntivirusEngineFacade> _antivirusEngineFacade;
        private readonly Func<IObjectProvider<IAntivirusEngine>> _antivirusEngineFactoryProvider;
        private readonly Func<IGuard> _antivirusEngineGuard;
        private readonly Func<IAntivirusEngineFactory> _antivirusEngineFactory;
        private readonly Func<AntivirusEngineConfiguration> _antivirusEngineConfiguration;
        private readonly Func<INativeAntivirus> _nativeAntivirus;
        #endregion

        #region .Ctors

       
        public AntivirusScannerContainer(ILiteContainer liteContainer, IEagerObjectsInitializer eagerObjectsInitializer)
        {
            _commonOutprocServiceContainer = new CommonOutprocServiceContainer(liteContainer, eagerObjectsInitializer, "AntivirusScanner");

            // This lambda uses _antivirusEngineFactoryProvider and _antivirusEngineGuard, which
            // are still null here. It works only because the fields are read when the singleton is
            // first resolved, and the first resolution in this constructor is the publish call at
            // the end.
            _antivirusEngineFacade = liteContainer.RegisterSingleton(() => new AntivirusEngineFacade(
                _antivirusEngineFactoryProvider(),
                _antivirusEngineGuard(),
                new NothingDoingDatabaseChecker(),
                _commonOutprocServiceContainer.OutprocScannerComponentLogger()));

            _antivirusEngineGuard = liteContainer.RegisterSingleton(() => new SynchronizingGuard());

            _antivirusEngineFactoryProvider = liteContainer.RegisterSingleton<IObjectProvider<IAntivirusEngine>>(() =>
                new AntivirusEngineObjectProvider(_antivirusEngineFactory(), _antivirusEngineConfiguration()));

            _antivirusEngineFactory = liteContainer.RegisterSingleton<IAntivirusEngineFactory>(() =>
                new AntivirusEngineFactory((_nativeAntivirus())));

            // Both paths are resolved under the data directory and then made absolute with
            // Path.GetFullPath, so the engine gets full paths whatever the current directory is.
            _antivirusEngineConfiguration = liteContainer.RegisterSingleton(() => new AntivirusEngineConfiguration
            {
                DatabasePath = Path.GetFullPath(_commonOutprocServiceContainer.
                    CommonContainer.
                    DataPathResolver().
                    Resolve(@"bases\av\Bases")),
                TempPath = Path.GetFullPath(_commonOutprocServiceContainer.CommonContainer.
                    DataPathResolver().
                    Resolve(@"bases\av\tmp")),
                ThreadCount = 5,
                QueueLength = 1000,
                EngineType = AntivirusEngineType.ETM_FullScan,
                FirstBytesBufferSize = 1024,
                ConcedeResourcesCpuLoadLevel = 100,
                ProgressEventsEnabled = true,
                MaxDepth = 5,
                AutomaticReloadEnabled = true,

            });

            // The native antivirus is wrapped in a logging decorator that writes to the component
            // logger, with EventSeverity set to Verbose.
            _nativeAntivirus = liteContainer.RegisterSingleton<INativeAntivirus>(() =>
                new CallbackLoggingNativeAntivirus(new NativeAntivirus(), _commonOutprocServiceContainer.OutprocScannerComponentLogger()){EventSeverity = EventSeverity.Verbose});

             // Unlike the others, this service is registered through the common container with a
             // persistence manager. The first lambda hands back this field's own accessor, and the
             // last one adds ExclusionSettings as a persisted property.
             _antivirusScannerService =
                _commonOutprocServiceContainer.
                CommonContainer.
                RegisterSingletonWithPersistenceManager<IAntivirusScannerService, AntivirusScannerService>(
                    () => _antivirusScannerService,
                    () => new AntivirusScannerService(
                        _commonOutprocServiceContainer.ObjectStoreContainer.ObjectStore(),
                        _antivirusEngineFacade(),
                        _commonOutprocServiceContainer.OutprocScannerComponentLogger()),
    
                    (configurer, service)=>configurer.AddPersistedProperty(()=>service.ExclusionSettings));
            

            // The same facade singleton fills both constructor parameters.
            _antivirusScannerManager = liteContainer.RegisterSingleton<IAntivirusScannerManager>(() => new AntivirusScannerManager(
                _antivirusEngineFacade(), 
                _antivirusEngineFacade()));

            // Calling the accessors here resolves the service, the manager and the whole engine
            // chain beneath them, so this call must stay after every assignment above.
            _commonOutprocServiceContainer.PublishServices(
                PublishedService.GenericCreatePublishedService(_antivirusScannerService()),
                PublishedService.GenericCreatePublishedService(_antivirusScannerManager()));

            // TestLogging runs when the container raises ProvidersRegistrationIsComplete.
            liteContainer.ProvidersRegistrationIsComplete += TestLogging;
        }

        #endregion

        /// <summary>
        /// Writes one Verbose and one Information message through the component logger.
        /// </summary>
        void TestLogging()
        {
            _commonOutprocServiceContainer.OutprocScannerComponentLogger().Write(EventSeverity.Verbose, "Verbose message");
            _commonOutprocServiceContainer.OutprocScannerComponentLogger().Write(EventSeverity.Information,"Information message");
        }
    }
}
