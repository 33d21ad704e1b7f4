/*
 * Stand-alone registry with fixed answers. Every event value resolves to event id 1 with Verbose
 * severity. Grouping is always enabled with a 5-minute period. There is one fixed component id. A
 * listener's filter allows all events or none, depending on whether its id is in
 * AllowedTraceListeners.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging.ComponentLogging.Fakes
{
    public sealed class FakeEventRegistry : IEventIdResolverProvider, IEventFilterSource, IGroupingInfoProvider
    {
        private const int EventCodeSpecifiedEventId = 1;

        public FakeEventRegistry()
        {
            AllowedTraceListeners = new Collection<string>();
        }

        public ICollection<string> AllowedTraceListeners { get; private set; }

        public ReadOnlyCollection<string> GetComponentIds()
        {
            return new ReadOnlyCollection<string>(new[] { "no-components-please-compile-LoggerEvents.xml" });
        }

        /// <summary>
        /// Explicit interface implementation, so this is callable only through
        /// IEventIdResolverProvider.
        /// </summary>
        Func<T, int> IEventIdResolverProvider.GetEventIdResolver<T>(string componentId)
        {
            return _ => EventCodeSpecifiedEventId;
        }

        public Func<T, EventSeverity> GetEventSeverityResolver<T>(string componentId) where T : struct
        { 
            return _ => EventSeverity.Verbose; 
        }

        public ITraceListenerEventFilter GetEventFilter(string listenerId)
        {
            // An empty listener id is rejected, unlike the real registry, which only checks for
            // null.
            Guard.CheckNotEmpty(listenerId, "listenerId");
            // The allow decision is fixed when the filter is created. Listener ids added to
            // AllowedTraceListeners later do not change filters already handed out.
            return new FakeEventFilter { AllowEvents = AllowedTraceListeners.Contains(listenerId) };
        }

        public GroupingInfo GetGroupingInfoForEventId(int eventId)
        {
            // A new instance is built on each call, whatever eventId is.
            return new GroupingInfo { GroupPeriodInMinutes = 5, IsGroupingEnabled = true };
        }

        private sealed class FakeEventFilter : ITraceListenerEventFilter
        {
            public bool AllowEvents { private get; set; }

            public bool Allow(int eventId)
            {
                return AllowEvents;
            }
        }
    }
}
