/*
 * Contract that returns an event filter, which judges event ids, for a listener id.
 */
namespace Enterprise.Logging.ComponentLogging {
    public interface IEventFilterSource {
        ITraceListenerEventFilter GetEventFilter(string listenerId);
    }
}
