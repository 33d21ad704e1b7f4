/*
 * Holds the shared string identifier used for the watchdog service.
 */
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns;
using Enterprise.Common.PerformanceMonitoring;

namespace Enterprise.Common
{
    public static class StartupEnvironment
    {
        public const string WatchdogServiceId = "watchdogService";
    }
}
