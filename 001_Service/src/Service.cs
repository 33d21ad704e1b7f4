/*
 * Windows service host that, on construction, names itself from resources, joins the multithreaded
 * apartment and sets process-wide COM security from the watchdog application id. OnStart asks for
 * ten more minutes of startup time. It then, in order, creates the startup logger, builds the
 * provider factory from it, refreshes licensing through the factory's container and registers
 * CoProvider as a COM class object. OnStop, reached directly or through OnShutdown, undoes this
 * once under a lock: it revokes the COM registration, cleans up the factory and disposes the
 * logger.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using Common;
using Common.Helpers;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Licensing;
using Spring.Context;
using StringResources;

namespace Service
{
    [ComVisible(false)]
    public class Service : ServiceBase
    {
        /// <summary>
        /// Capabilities value handed to CoInitializeSecurity together with the application id GUID.
        /// </summary>
        private const int EoacAppid = 8;
        /// <summary>
        /// Registration cookie from RegisterTypeForComClients; zero means nothing was registered,
        /// so OnStop skips the revoke.
        /// </summary>
        private int _cookie;
        /// <summary>
        /// Set under _syncRoot by the first OnStop so that later calls, such as OnShutdown after a
        /// stop, return at once.
        /// </summary>
        private bool _wasStopped;
        private readonly object _syncRoot = new object();
        private StartupEmergencyLogger _startupLogger;
        private ServiceProviderFactory _providerFactory;
#pragma warning disable 649
        private IContainer components;
#pragma warning restore 649

        public Service()
        {
            InitializeComponent();

            // Setting this environment variable to exactly "1" opens the debugger prompt before
            // any other startup work runs.
            if (Environment.GetEnvironmentVariable("KSEDEBUG_ATTACH_DEBUGGER_ON_SERVICE_START") == "1")
            {
                Debugger.Launch();
            }
            // The invariant culture makes the service name and application id read here the same
            // whatever the machine's locale.
            var resourceProvider = new StringResourcesProviderFactory().
                CreateResourceProvider(System.Globalization.CultureInfo.InvariantCulture);

            ServiceName = resourceProvider.GetString_Installer_ServiceName();

            // The thread joins the multithreaded apartment before CoInitializeSecurity, which
            // applies to the whole process. A thread already in it is left as it is (Mono refuses
            // any apartment change on a started thread, even to the same apartment).
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.MTA)
                Thread.CurrentThread.SetApartmentState(ApartmentState.MTA);

            var applicationId = new Guid(resourceProvider.GetString_Installer_WatchdogApplicationId());
            // Only the first security initialization in a process takes effect, and it must come
            // before COM marshals anything; -1 lets COM choose the authentication services.
            uint result = CoInitializeSecurity(ref applicationId, -1, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, EoacAppid, IntPtr.Zero);

            // Any nonzero return aborts construction, and so the service start, with the code
            // shown in hex.
            if (result != 0)
            {
                throw new ApplicationException("CoIntializeSecurity failed" + result.ToString("X"));
            }
        }

        [DllImport("OLE32.DLL", EntryPoint = "CoInitializeSecurity")]
        private static extern uint CoInitializeSecurity(
            ref Guid appid, int cAuth, IntPtr asAuthSvc,
            IntPtr reserved, uint authLevel, uint impLevel,
            IntPtr pAuthList, uint capabilities, IntPtr reserved3);

        protected override void OnStart(string[] args)
        {
            const int timeMinutes = 10;
            // Ten minutes gives 600000 ms, the extra time asked for to cover the whole startup
            // sequence below.
            var milliseconds = (int)TimeSpan.FromMinutes(timeMinutes).TotalMilliseconds;
            try
            {
                RequestAdditionalTime(milliseconds);
            }
            catch (NotImplementedException)
            {
                // Mono's ServiceBase has no service control manager to ask: startup is not timed.
            }
            // The order matters: the factory needs the logger, licensing reads the factory's
            // container, and COM registration comes only after both.
            CreateStartupLogger();
            CreateProviderFactory();
            InitializeLicensingFacade();
            RegisterComTypes();
        }

        private void CreateStartupLogger()
        {
            var instance = ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance("Kernel");
            _startupLogger = instance;
        }

        private void CreateProviderFactory()
        {
            _providerFactory = ServiceProviderFactory.CreateProviderFactoryInstance("Watchdog3.xml, welbebex", ClrBugWalkaround.DoWalkaround, _startupLogger, ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext());
            _providerFactory.Startup(this);
        }

        private void RegisterComTypes()
        {
            var registrationServices = new RegistrationServices();

            const RegistrationConnectionType regConnectionType = RegistrationConnectionType.MultipleUse;

            // MultipleUse lets one registered class object serve every client, whether in-process,
            // local or remote, until OnStop revokes the cookie.
            _cookie = registrationServices.RegisterTypeForComClients(
                typeof(CoProvider),
                RegistrationClassContext.InProcessServer |
                RegistrationClassContext.LocalServer |
                RegistrationClassContext.RemoteServer,
                regConnectionType);
        }

        private void InitializeLicensingFacade()
        {
            // Resolved from the container built in CreateProviderFactory, so this must run after
            // it; true is passed straight to RefreshLicensingStatus.
            var licensingFacade = _providerFactory.ServiceContainer.GetObject<ILicensingFacade>();
            var licensingRefresher = licensingFacade.GetLicensingStatusRefresher();
            licensingRefresher.RefreshLicensingStatus(true);
        }

        protected override void OnStop()
        {
            // The lock lets concurrent stop and shutdown calls run the teardown only once.
            lock (_syncRoot)
            {
                if (_wasStopped)
                {
                    return;
                }
                _wasStopped = true;

                if (_cookie != 0)
                {
                    var registrationServices = new RegistrationServices();
                    registrationServices.UnregisterTypeForComClients(_cookie);
                }
                // Factory cleanup runs before the logger is disposed, since the factory was given
                // this logger.
                _providerFactory.Cleanup();
                _startupLogger.Dispose();
            }
        }

        protected override void OnShutdown()
        {
            try
            {
                // Shutdown reuses the stop path, and any exception from it is swallowed.
                OnStop();
            }
            catch
            {
                //ignore
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
