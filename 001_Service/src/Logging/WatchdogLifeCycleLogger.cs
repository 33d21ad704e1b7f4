/*
 * Writes service lifecycle events (start, stop, client connection) to a typed component logger.
 * Each event carries its own enum tag. Start and stop messages include the service name from the
 * resource provider.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Service.Logging
{
    public sealed class WatchdogLifeCycleLogger
    {
        private readonly IComponentLogger<WatchdogLifeCycleLoggerEvents> _logger;
        private readonly IResourceProvider _resourceProvider;

        public WatchdogLifeCycleLogger(
            IComponentLogger<WatchdogLifeCycleLoggerEvents> logger,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(logger, resourceProvider);

            _logger = logger;
            _resourceProvider = resourceProvider;
        }

        public void OnServiceStarted()
        {
            _logger.Write(String.Format("Start service {0}", _resourceProvider.GetString_Installer_ServiceName()), WatchdogLifeCycleLoggerEvents.ServiceStart);
        }

        public void OnServiceStopped()
        {
            _logger.Write(String.Format("Stop service {0}", _resourceProvider.GetString_Installer_ServiceName()), WatchdogLifeCycleLoggerEvents.ServiceStop);
        }

        public void OnClientConnected()
        {
            // Unlike start and stop, this is fixed text and does not use the resource provider.
            _logger.Write("Client connected", WatchdogLifeCycleLoggerEvents.ClientConnected);
        }
    }
}
