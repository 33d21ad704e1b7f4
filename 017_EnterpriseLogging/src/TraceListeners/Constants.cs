/*
 * Trace-listener constants: the zip extension and the maximum count of open attempts.
 */
using Enterprise.Logging.ComponentLogging;

namespace Enterprise.Logging.TraceListeners {
    internal static class Constants {
        public const string ZipExtension = ".zip";
        
        public const int MaxOpenAttempsCount = 10;
    }
}
