/*
 * Contract answering yes or no for an integer event id.
 */
namespace Enterprise.Logging.ComponentLogging {
    public interface ITraceListenerEventFilter {
        bool Allow(int eventId);
    }
}
