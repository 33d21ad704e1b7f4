/*
 * Logger that discards every message and has nothing to release on Dispose.
 */
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
    public sealed class NullDisposableLogger : IDisposableLogger
    {
        public void Write(string message, EventSeverity eventType, string category, int eventId)
        {
        }

        public void Dispose()
        {
        }
    }
}
