/*
 * Per component id, supplies functions mapping a struct value to an integer event id or an
 * EventSeverity.
 */
using System;

using Enterprise.Common.Logging;

namespace Enterprise.Logging.ComponentLogging {
    public interface IEventIdResolverProvider {
        Func<T, int> GetEventIdResolver<T>(string componentId) where T : struct;
        Func<T, EventSeverity> GetEventSeverityResolver<T>(string componentId) where T : struct;
    }
}
