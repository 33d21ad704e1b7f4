/*
 * Builds a child container of lazily created singletons for a service that runs in a separate
 * process, and registers a subset-updated relay in the parent container. A pooled instance
 * controller starts the service executable through a process starter that registers the process
 * with the watchdog's job object, and takes providers from that process. GetServicePool projects
 * the controller's provider pool onto any service interface. The subset raiser pool built this way
 * feeds the relay, which is handed to the watchdog's eager initializer.
 */
using System;
using System.IO;
using Configuration.SecurityForExchange.SubsetsClassification;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.Services;
using Enterprise.Common.Services.ServiceProcessManagement;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Renvilia.Containers.Watchdog;
using Renvilia.ReactiveTests.Integration;
using BusinessRules.Scanning;

namespace Renvilia.Containers
{
	/// <summary>
	/// General components that are configured to be near service providers, which are out-of-process
	/// </summary>
	internal class CommonOutprocServiceFacadeContainer
	{
	    /// <summary>
	    /// Kept after construction because the process starter factory and
	    /// CreateReactiveTestsComponentLogger read it when singletons are first resolved.
	    /// </summary>
	    private readonly WatchdogContainer _watchdogContainer;
        private readonly IComponentLogger _componentLogger;
	    private readonly string _componentName;

	    public CommonOutprocServiceFacadeContainer(ILiteContainer parentContainer, WatchdogContainer watchdogContainer, string componentName, IComponentLogger componentLogger, string serviceExecutableName)
		{
		    _watchdogContainer = watchdogContainer;
		    _componentName = componentName;
            _componentLogger = componentLogger;
		    
            // The child container is a singleton of the parent under a key built from
            // componentName, so facades with different names get separate child containers;
            // container() is called again below for the same registration.
            var container = parentContainer.RegisterSingleton(componentName + "ServiceFacadeContainer", () => new LiteIocContainer(componentLogger));

            // Forwards the parent's registration-complete signal so the child container is also
            // told.
            parentContainer.ProvidersRegistrationIsComplete += () => container().OnProvidersRegistrationIsComplete();

            var commonContainerOutproc = container();
            // This factory reads ServiceProcessStarter and ServiceProviderFromProcess only when it
            // runs, so those properties must be assigned below before this controller is first
            // resolved.
            ScannerServiceInstanceController = commonContainerOutproc.RegisterSingleton(() => ScannerServiceInstanceController, 
                () => new SingleProcessServiceInstanceController(ServiceProcessStarter(), ServiceProviderFromProcess(), watchdogContainer.generalExecuter(), CreateReactiveTestsComponentLogger<SingleProcessServiceInstanceControllerEvents>()));

		    // The executable path joins the executing assembly's directory with
		    // serviceExecutableName, so a name such as Svc.exe points into that directory; started
		    // processes go to the watchdog's job object registrar.
		    ServiceProcessStarter = container().RegisterSingleton(() => ServiceProcessStarter, () => new ServiceProcessStarter(Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), serviceExecutableName), _watchdogContainer.WatchdogJobObjectProcessRegistrar(), CreateReactiveTestsComponentLogger<ProcessLifeCycleEvents>()));

            ServiceProviderFromProcess = container().RegisterSingleton(() => ServiceProviderFromProcess, () => new ServiceProviderFromProcess());

            // Built through GetServicePool, so each raiser comes from a provider in the scanner
            // controller's pool.
            SubsetUpdatedEventRaiser = container().RegisterSingleton(() => SubsetUpdatedEventRaiser, this.GetServicePool<IRemoteSubsetUpdatedEventRaiser>);
            var subsetUpdatedEventRelayKey = componentName + "SubsetUpdatedEventRelay";

            // Registered in the parent, not the child, under a key that includes componentName,
            // and given every subset from the classifier.
            parentContainer.RegisterSingleton(subsetUpdatedEventRelayKey, 
                () => new SubsetUpdatedEventRelay(SubsetsClassifier.GetAllSubsets(), watchdogContainer.watchdogConfigurationContainer().subsetUpdatedEventSource(),
                    new RemoteSubsetUpdatedEventRaiserAdapterForPool(SubsetUpdatedEventRaiser())
                ));

	        // Register the subset updated event relay lazy instantiation and subscription to the subset updated event poller who lives in the watchdog
            watchdogContainer.commonContainer().eagerObjectsInitializer().AddDependend<object>(subsetUpdatedEventRelayKey, () => watchdogContainer.LocalServicesPublisher);
	    }

	    /// <summary>
	    /// Each call wraps the controller's provider pool in a new projection that maps each
	    /// provider to provider.GetService&lt;TService&gt;(); resolving
	    /// ScannerServiceInstanceController here also resolves the process starter on first use.
	    /// </summary>
	    public IObjectsPool<TService> GetServicePool<TService>()
        {
            return new ObjectsPoolProjectionAdapter<IProvider, TService>(
                ScannerServiceInstanceController(), provider => provider.GetService<TService>());
        }

		/// <summary>
		/// The controller and process starter loggers share the watchdog's reactive-tests event
		/// raiser and pass this facade's component name.
		/// </summary>
		private ReactiveTestsComponentLogger<T> CreateReactiveTestsComponentLogger<T>() where T : struct
		{
            return new ReactiveTestsComponentLogger<T>(_componentLogger, _watchdogContainer.commonContainer().reactiveTestsEventRiser(), _componentName);
		}

        private Func<IServiceProviderFromProcess> ServiceProviderFromProcess { get; set; }
        private Func<IObjectsPool<IProvider>> ScannerServiceInstanceController { get; set; }
        private Func<IServiceProcessStarter> ServiceProcessStarter { get; set; }
        private Func<IObjectsPool<IRemoteSubsetUpdatedEventRaiser>> SubsetUpdatedEventRaiser { get; set; }
	}
}
