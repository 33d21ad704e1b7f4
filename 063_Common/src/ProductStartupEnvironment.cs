using System.Globalization;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Spring;
using Spring.Context;
using StringResources;

namespace Common
{
    /// <summary>
    /// What every product program (the service, the console, the wizard, the Exchange-side
    /// agents) starts from: the startup context, parent of each product Spring context, and the
    /// emergency logger that reports failures before the product's logging is up.
    /// </summary>
    public static class ProductStartupEnvironment
    {
        /// <summary>The startup context, embedded in this assembly as Ioc.Config/StartupEnvironment.xml.</summary>
        public const string StartupEnvironmentContainerName = "StartupEnvironment.xml, Common";

        /// <summary>The Windows event log the emergency logger writes to.</summary>
        public const string EventLogName = "Application";

        public static IApplicationContext CreateStartupEnvironmentApplicationContext()
        {
            return new EmbeddedApplicationContext(StartupEnvironmentContainerName);
        }

        /// <summary>
        /// Creates the emergency logger of a component ("Kernel", ...): it writes to the
        /// Application event log under the service's name as the event source.
        /// </summary>
        public static StartupEmergencyLogger CreateStartupEmergencyLoggerInstance(string componentId)
        {
            var resourceProvider = new StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            return new StartupEmergencyLogger(componentId, EventLogName, resourceProvider.GetString_Installer_ServiceName());
        }
    }
}
