/*
 * Owns the application containers behind the service's COM provider, as one per-process instance
 * kept in SingletonProvider. CreateProviderFactoryInstance only stores its arguments. Startup then
 * builds the main context named by containerName from the startup context, passing the running
 * service in as the watchdogService parameter; it raises the started event and resolves the
 * "provider" object once. CreateProvider resolves that object again for each caller and raises the
 * client-connecting event, and Cleanup raises the stopped event before disposing both contexts.
 * Startup must come first, since every other use goes through ContainerServices, which throws
 * until it has run.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using Common.Helpers;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Common.Services;
using Spring.Context;

namespace Service
{
    public sealed class ServiceProviderFactory
    {
        private readonly IApplicationContext _startupContainer;
        private readonly string _watchdog3ContainerName;
        private readonly StartupEmergencyLogger _startupLogger;
        private readonly Action _clrBugDoWalkaround;

        /// <summary>
        /// Stays null until InitiateContainers succeeds; it is read only through ContainerServices.
        /// </summary>
        private IContainerServices _containerServices;

        private ServiceProviderFactory(string containerName, Action clrBugDoWalkaround, StartupEmergencyLogger startupLogger, IApplicationContext startupEnvironmentApplicationContext)
        {
            _watchdog3ContainerName = containerName;
            _startupLogger = startupLogger;
            _clrBugDoWalkaround = clrBugDoWalkaround;
            _startupContainer = startupEnvironmentApplicationContext;
        }

        public IApplicationContext ServiceContainer { get; private set; }
        /// <summary>
        /// Set by the first CreateProviderFactoryInstance call and never cleared, so a process gets
        /// one factory.
        /// </summary>
        public static ServiceProviderFactory SingletonProvider { get; private set; }

        private IContainerServices ContainerServices
        {
            get
            {
                // Throws InvalidOperationException instead of returning null when Startup has not
                // built the containers yet.
                return this._containerServices.GetNotNull(() => new InvalidOperationException("Containers were not initialized."));
            }
        }

        public static ServiceProviderFactory CreateProviderFactoryInstance(string containerName, Action clrBugDoWalkaround, StartupEmergencyLogger startupLogger, IApplicationContext startupEnvironmentApplicationContext)
        {
            AdvancedGuard.CheckValuesNotNull(new { clrBugDoWalkaround, startupLogger, startupEnvironmentApplicationContext});
            Guard.CheckNotEmpty(containerName, "containerName");

            // A second call throws even if the first factory was already cleaned up.
            if (SingletonProvider != null)
            {
                throw new InvalidOperationException("Provider factory already was created.");
            }
            SingletonProvider = new ServiceProviderFactory(containerName, clrBugDoWalkaround, startupLogger, startupEnvironmentApplicationContext);
            return SingletonProvider;
        }

        public IComProvider CreateProvider()
        {
            var result = InternalCreateProvider();
            // Raised only after resolution succeeds; a failed resolution raises nothing and the
            // caller gets the exception.
            ContainerServices.GetObject<ServiceEventPublisher>().RaiseClientConnecting();
            return result;
        }

        public void Startup(ServiceBase watchdogService)
        {
            AdvancedGuard.CheckValuesNotNull(new { watchdogService });
            InitiateContainers(watchdogService);

            // Resolving "provider" once here makes a broken definition fail Startup, and so
            // OnStart, with the error logged.
            var provider = InternalCreateProvider();
        }

        public void Cleanup()
        {
            // Raised first, while the container that supplies the publisher is still alive; before
            // Startup this line throws and nothing is disposed.
            ContainerServices.GetObject<ServiceEventPublisher>().RaiseServiceStopped();
            if (ServiceContainer != null)
            {
                ServiceContainer.Dispose();
            }
            if (_startupContainer != null)
            {
                _startupContainer.Dispose();
            }
        }

        private IComProvider InternalCreateProvider()
        {
            var containerServices = ContainerServices;
            try
            {
                return containerServices.GetObject<IComProvider>("provider");
            }
            catch (Exception e)
            {
                // Written to the startup logger, then rethrown unchanged for the caller.
                _startupLogger.Write(EventSeverity.Error, e.ToString());
                throw;
            }
        }

        private void InitiateContainers(IDisposable watchdogService)
        {
            _clrBugDoWalkaround();

            // Stops a second Startup from replacing a container that is already built.
            Guard.CheckTrue<InvalidOperationException>(this.ServiceContainer == null, () => new InvalidOperationException("Containers were already initialized."));

            try
            {
                // The dictionary exposes the service object to the container definitions under the
                // key watchdogService.
                this.ServiceContainer = LiteContainerAwareParametrizedContextFactory.CreateApplicationContext(_startupContainer,
                                                                  _watchdog3ContainerName,
                                                                  new Dictionary<string, object> { { "watchdogService", watchdogService } });

                _containerServices = new ContainerServices(ServiceContainer);
                // Raised only when construction succeeded; any failure above is written to the
                // startup logger and rethrown.
                ContainerServices.GetObject<ServiceEventPublisher>().RaiseServiceStarted();
            }
            catch (Exception e)
            {
                _startupLogger.Write(e);
                throw;
            }
        }
    }
}
