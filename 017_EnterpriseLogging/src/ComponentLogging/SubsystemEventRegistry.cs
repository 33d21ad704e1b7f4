/*
 * Holds one component's event settings. It builds, per enum type, lookup functions from enum value
 * to event id or severity. Each function is stored in a Type-keyed memoizer as an object and cast
 * back to the typed delegate on retrieval.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Logging;

namespace Enterprise.Logging.ComponentLogging
{
    public sealed class SubsystemEventRegistry
    {
        private readonly ConcurrentMemoizer<Type, Object> _eventIdResolverCache = new ConcurrentMemoizer<Type, object>();
        private readonly ConcurrentMemoizer<Type, Object> _eventSeverityResolverCache = new ConcurrentMemoizer<Type, object>();

        public SubsystemEventRegistry()
        {
            Events = new Collection<LogEventSettings>();
        }

        public SubsystemEventRegistry(IEnumerable<LogEventSettings> eventSettings)
        {
            Events = new List<LogEventSettings>(Guard.GetNotNull(eventSettings, "eventSettings"));
        }

        public ICollection<LogEventSettings> Events { get; private set; }

        internal Func<T, int> GetEventIdResolver<T>() where T : struct
        {
            Type type = typeof (T);

            return (Func<T, int>)_eventIdResolverCache.GetValue(
                type,
                () => CreateEventPropertyResolver<T, int>(eventSettings => eventSettings.EventId));
        }

        internal Func<T, EventSeverity> GetEventSeverityResolver<T>()
        {
            Type type = typeof(T);

            return (Func<T, EventSeverity>)_eventSeverityResolverCache.GetValue(
                type,
                () => CreateEventPropertyResolver<T, EventSeverity>(eventSettings => eventSettings.EventSeverity));
        }

        /// <summary>
        /// Only entries whose SourceEventCodeType matches T's assembly-qualified name are used.
        /// Each SourceEventCode is parsed into a T. Example: entries with codes "Started" (id 100)
        /// and "Stopped" (id 101) give the map {Started: 100, Stopped: 101}. Two entries with the
        /// same code make ToDictionary throw ArgumentException, and a code that is not a member
        /// makes Enum.Parse throw.
        /// </summary>
        private Func<T, TResult> CreateEventPropertyResolver<T, TResult>(Func<LogEventSettings, TResult> resultRetriever)
        {
            Type type = typeof(T);

            var eventEntriesMap = Events
                .Where(entry => type.AssemblyQualifiedName == entry.SourceEventCodeType)
                .ToDictionary(
                    entry => (T)Enum.Parse(type, entry.SourceEventCode),
                    resultRetriever);

            // A T value with no matching entry throws KeyNotFoundException when the resolver is
            // called.
            return eventCode => eventEntriesMap[eventCode];
        }
    }
}
