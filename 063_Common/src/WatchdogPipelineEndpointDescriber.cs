using Enterprise.Common.Services.Wcf;

namespace Common
{
    /// <summary>
    /// Describes the watchdog's local pipe endpoints (net.pipe://localhost/Watchdog/{Service}),
    /// through which the scanner processes and the transport interceptors reach the watchdog's
    /// services (ILogger, ISettingsComTransport).
    /// </summary>
    public class WatchdogPipelineEndpointDescriber : WcfServicePipeEndpointDescriber
    {
        public const string WatchdogInstanceIdentifier = "Watchdog";

        public WatchdogPipelineEndpointDescriber()
            : base(WatchdogInstanceIdentifier)
        {
        }
    }
}
