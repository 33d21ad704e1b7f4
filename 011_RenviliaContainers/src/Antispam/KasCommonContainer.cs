/*
 * Registers the antispam engine's shared objects in a lite container: six path accessors resolved
 * under the data or installation folder, and a chain of engine services built from them. Each
 * public property holds the accessor that RegisterSingleton returns, and factories call those
 * accessors. The component logger feeds the tracer; the tracer and the environment feed the
 * service locator; the locator feeds the proxy settings applier, which is also handed to the eager
 * initializer. Path factories are inline lambdas that repeat the private Create methods, while
 * service factories are the Create methods themselves.
 */
using System;

using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;

using Exchange.NativeComponents.ServiceLocator;

namespace Renvilia.Containers.Antispam
{
    /// <summary>
    /// Базовый контейнер с общими штуками сканера
    /// </summary>    
	public class KasCommonContainer
    {
		private readonly CommonInfrastructureContainer _commonContainer;

		private readonly ILiteContainer _container;

        public KasCommonContainer(
            ILiteContainer container,            
            IEagerObjectsInitializer eagerObjectsInitializer,
			CommonInfrastructureContainer commonContainer)
        {
			// All three dependencies are checked together before any of them is stored, passed as
			// an anonymous object so each value travels with its parameter name.
			Enterprise.Common.AdvancedGuard.CheckValuesNotNull(new { container, eagerObjectsInitializer, commonContainer });

			_container = container;
			_commonContainer = commonContainer;
            // The database file, plugins folder, bases folder and profile folder resolve under the
            // data folder. PluginsPath and AntispamBasesFolder resolve the same relative path, so
            // they yield equal strings.
            DatabasePath = _container.RegisterSingleton(() => DatabasePath, () => _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\db.fs"));
            PluginsPath = _container.RegisterSingleton(() => PluginsPath, () => _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\"));
            AntispamWorkingDirectory = _container.RegisterSingleton(() => AntispamWorkingDirectory, () => _commonContainer.InstallationPathResolver().Resolve(""));
            // The service directory resolves under the installation folder, not the data folder.
            AntispamServicePath = _container.RegisterSingleton(() => AntispamServicePath, () => _commonContainer.InstallationPathResolver().Resolve(@"as\service_dir\"));
            AntispamBasesFolder = _container.RegisterSingleton(() => AntispamBasesFolder, () => _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\"));
            AntispamProfileFolder = _container.RegisterSingleton(() => AntispamProfileFolder, () => _commonContainer.DataPathResolver().Resolve(@"bases\as\profile\"));

            // These factories read other properties when they run, not when they are registered.
            // The locator needs PelnelixTracer and PelnelixEnvironment, which are assigned on the
            // next lines, so none of these accessors may be invoked before the constructor
            // finishes.
            RenviliaPelnelixServiceLocator = _container.RegisterSingleton(() => RenviliaPelnelixServiceLocator, CreateRenviliaPelnelixServiceLocator);                        
            PelnelixTracer = _container.RegisterSingleton(() => PelnelixTracer, CreatePelnelixTracer);
            AntispamEngineComponentLogger = _container.RegisterSingleton(() => AntispamEngineComponentLogger, CreateComponentLogger);
            PelnelixEnvironment = _container.RegisterSingleton(() => PelnelixEnvironment, CreatePelnelixEnvironment);            
            // Adding the applier to the eager initializer pulls in the whole chain above it when
            // the applier is created: locator, tracer, logger and environment.
            PelnelixProxySettingsApplier = _container.RegisterSingleton(() => PelnelixProxySettingsApplier, CreatePelnelixProxySettingsApplier);                       eagerObjectsInitializer.Add(() => PelnelixProxySettingsApplier);        }

        public Func<string> DatabasePath { get; private set; }
        public Func<string> PluginsPath { get; private set; }
        public Func<string> AntispamWorkingDirectory { get; private set; }
        public Func<string> AntispamBasesFolder { get; private set; }
        public Func<string> AntispamProfileFolder { get; private set; }
        public Func<string> AntispamServicePath { get; private set; }
        public Func<RenviliaPelnelixServiceLocator> RenviliaPelnelixServiceLocator { get; private set; }
        public Func<Enterprise.Pelnelix.Interfaces.IPelnelixTracer> PelnelixTracer { get; private set; }
        public Func<Enterprise.Common.Logging.IComponentLogger> AntispamEngineComponentLogger { get; private set; }
        public Func<Enterprise.Pelnelix.Interfaces.IPelnelixEnvironment> PelnelixEnvironment { get; private set; }
        public Func<Exchange.Scanning.Antispam.PelnelixProxySettingsApplier> PelnelixProxySettingsApplier { get; private set; }

        #region CreateMethods

        /// <summary>
        /// This returns the same path as the DatabasePath lambda in the constructor, so a change of
        /// location has to be made in both places.
        /// </summary>
        private string CreateDatabasePath()
        {
            return _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\db.fs");
        }

        private string CreatePluginsPath()
        {
            return _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\");
        }

        private string CreateAntispamWorkingDirectory()
        {
            return _commonContainer.InstallationPathResolver().Resolve("");
        }

        private string CreateAntispamServicePath()
        {
            return _commonContainer.InstallationPathResolver().Resolve(@"as\service_dir\");
        }

        private string CreateAntispamBasesFolder()
        {
            return _commonContainer.DataPathResolver().Resolve(@"bases\as\bases\");
        }

        private string CreateAntispamProfileFolder()
        {
            return _commonContainer.DataPathResolver().Resolve(@"bases\as\profile\");
        }

        /// <summary>
        /// Builds the locator from the tracer, the environment, an ESM configuration that points at
        /// esmgr.dll with the installation folder as product folder, and Cytazo client settings
        /// loaded from configuration.
        /// </summary>
        private RenviliaPelnelixServiceLocator CreateRenviliaPelnelixServiceLocator()
        {
            // The precondition controller is constructed from the bases and profile folders and
            // then dropped. Only its construction matters, and it runs before the tracer,
            // environment or settings for the locator are requested.
            new Exchange.Scanning.Antispam.AntispamEngineStartPreconditionController(AntispamBasesFolder(), AntispamProfileFolder());
            var esmConfiguration = new Enterprise.Pelnelix.Interfaces.EsmConfiguration(_commonContainer.InstallationPathResolver().Resolve("esmgr.dll"))
            {
                ProductFolder = _commonContainer.InstallationPathResolver().Resolve("")
            };

            return new RenviliaPelnelixServiceLocator(
                PelnelixTracer(),
                PelnelixEnvironment(),
                esmConfiguration,
                new Exchange.Scanning.Antispam.CytazoClientSettingsAdapter(
                    _commonContainer.ConfigurationManager().Load<Configuration.SecurityForExchange.Antispam.Engine.ICytazoClientSettingsSubset>()));
        }

        /// <summary>
        /// The tracer adapts the antispam component logger, so tracer output passes through the
        /// same filter records as engine log messages.
        /// </summary>
        private Enterprise.Pelnelix.Interfaces.IPelnelixTracer CreatePelnelixTracer()
        {
            return new Enterprise.Common.PelnelixTracerAdapter(AntispamEngineComponentLogger());
        }

        /// <summary>
        /// Wraps a component logger tagged "AntispamEngine" in a filter with one record per known
        /// engine message pattern. Each record gives either one severity or two severities for its
        /// pattern.
        /// </summary>
        private Enterprise.Common.Logging.IComponentLogger CreateComponentLogger()
        {
            // Parentheses in some patterns are backslash-escaped while other patterns are plain
            // text. New patterns containing such characters should be written the same way as the
            // existing ones.
            return new Common.Logging.ComponentLoggerFilter(
                new Enterprise.Logging.ComponentLogger<Exchange.Scanning.Antispam.Interfaces.LogLevel>(_commonContainer.CommonContainerLogger(), _commonContainer.EventIdResolverProvider(), "AntispamEngine"),
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Warning, @"esm\tGetClassFactory for clsid {202bb773}"),
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Warning, "esm\tFailed to create event locator"),
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Info, "ksnclnt\tCacheDb interface is not available"),
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Warning, Enterprise.Common.Logging.EventSeverity.Error, "Network error \\(10054\\)"), //NOTE Это неустранимая ошибка. KSB-22233
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Warning, Enterprise.Common.Logging.EventSeverity.Error, @"cytazo request, error code: 80000221"), //NOTE Неустранимая ошибка
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Warning, Enterprise.Common.Logging.EventSeverity.Error, @"0x80000221 \(Operation timeout\)"), //NOTE Ещё одна неустранимая ошибка
                new Common.Logging.ComponentLoggerFilterRecord(Enterprise.Common.Logging.EventSeverity.Info, Enterprise.Common.Logging.EventSeverity.Error, "No valid routes found"));//NOTE Очень распространенная ошибка, устранимая только с помощью пользователя, перезапуск бессмысленен.
        }

        /// <summary>
        /// The environment gets the bases folder, the shared component logger, and the installation
        /// identifier from the installation identity subset.
        /// </summary>
        private Enterprise.Pelnelix.Interfaces.IPelnelixEnvironment CreatePelnelixEnvironment()
        {
            return new Enterprise.Common.PelnelixEnvironment(AntispamBasesFolder(), AntispamEngineComponentLogger(), _commonContainer.ConfigurationManager().Load<Enterprise.Configuration.Subsets.Updates.IInstallationIdentitySubset>().InstallationIdentifier); //NOTE это не временная папка, но это нормально для его использования в середине антиспама
        }

        /// <summary>
        /// The applier takes the service locator, so creating it also creates the locator and
        /// everything the locator depends on.
        /// </summary>
        private Exchange.Scanning.Antispam.PelnelixProxySettingsApplier CreatePelnelixProxySettingsApplier ()
        {
            return new Exchange.Scanning.Antispam.PelnelixProxySettingsApplier(RenviliaPelnelixServiceLocator(), _commonContainer.ConfigurationManager(), _commonContainer.SubsetUpdatingNotifier());
        }
        #endregion
    }
}
