/*
 * Registry of event settings keyed by component id. It answers three kinds of questions. Id and
 * severity resolvers per component are delegated to that component's SubsystemEventRegistry.
 * Per-listener filters check an event id against the set of ids enabled for that listener.
 * Grouping info is looked up by event id. The enabled-id sets and the grouping results are
 * obtained through memoizers keyed by listener id and event id, so each worker runs through
 * GetValue rather than directly.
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
    public sealed class EventRegistry : IEventIdResolverProvider, IEventFilterSource, IGroupingInfoProvider
    {
        private readonly ConcurrentMemoizer<string, HashSet<int>> _getEnabledEventIdsMemoizer =
            new ConcurrentMemoizer<string, HashSet<int>>();

        private readonly ConcurrentMemoizer<int, GroupingInfo> _getGroupingInfoMemoizer =
            new ConcurrentMemoizer<int, GroupingInfo>();

        public EventRegistry()
        {
            SubsystemRegistry = new Dictionary<string, SubsystemEventRegistry>();
        }

        /// <summary>
        /// The chained constructor creates an empty dictionary that is then replaced by a copy of
        /// the caller's. The copy holds the same SubsystemEventRegistry instances.
        /// </summary>
        public EventRegistry(IDictionary<string, SubsystemEventRegistry> subsystemRegistry)
            : this()
        {
            SubsystemRegistry = new Dictionary<string, SubsystemEventRegistry>(
                Guard.GetNotNull(subsystemRegistry, "subsystemRegistry"));
        }

        public IDictionary<string, SubsystemEventRegistry> SubsystemRegistry { get; private set; }

        public ReadOnlyCollection<string> GetComponentIds()
        {
            return SubsystemRegistry.Keys.ToReadOnlyCollection();
        }

        public Func<T, int> GetEventIdResolver<T>(string componentId) where T : struct
        {
            // A null id is rejected. An unknown id throws InvalidOperationException from
            // CheckRegistryHasComponent.
            Guard.CheckNotNull(componentId, "componentId");

            CheckRegistryHasComponent(componentId);

            return SubsystemRegistry[componentId].GetEventIdResolver<T>();
        }

        public Func<T, EventSeverity> GetEventSeverityResolver<T>(string componentId) where T : struct
        {
            Guard.CheckNotNull(componentId, "componentId");

            CheckRegistryHasComponent(componentId);

            return SubsystemRegistry[componentId].GetEventSeverityResolver<T>();
        }

        public ITraceListenerEventFilter GetEventFilter(string listenerId)
        {
            // Each call returns a new filter bound to the listener id. The filter calls back into
            // AllowEvent on this registry.
            return new EventFilter(Guard.GetNotNull(listenerId, "listenerId"), this);
        }

        public GroupingInfo GetGroupingInfoForEventId(int eventId)
        {
            return _getGroupingInfoMemoizer.GetValue(eventId, () => GetGroupingInfoForEventIdWorker(eventId));
        }

        private GroupingInfo GetGroupingInfoForEventIdWorker(int eventId)
        {
            // All subsystems are searched in enumeration order. First throws
            // InvalidOperationException when no entry has this id. If several entries share the
            // id, the first found supplies the grouping info.
            var result =
                SubsystemRegistry
                    .Values
                    .SelectMany(subsystemRegistry => subsystemRegistry.Events)
                    .First(entry => entry.EventId == eventId)
                    .GroupingInfo;

            // The grouping info is validated before it is returned.
            result.CheckForCorrectness();
            return result;
        }

        private void CheckRegistryHasComponent(string componentId)
        {
            if (!SubsystemRegistry.ContainsKey(componentId))
            {
                throw new InvalidOperationException(
                    string.Format("event registry doesn't contain entry for {0} component", componentId));
            }
        }

        private bool AllowEvent(string listenerId, int eventId)
        {
            // The listener's enabled-id set comes from the memoizer. The event then passes only if
            // its id is in that set.
            return _getEnabledEventIdsMemoizer.GetValue(listenerId, () => GetEnabledEventIds(listenerId))
                                              .Contains(eventId);
        }

        private HashSet<int> GetEnabledEventIds(string listenerId)
        {
            // Example: if listener A is enabled on events 10 and 12 in one subsystem and on 10 in
            // another, the set is {10, 12}, because duplicate ids collapse.
            return new HashSet<int>(SubsystemRegistry
                                        .SelectMany(pair => pair.Value.Events)
                                        .Where(entry => entry.EnabledEventListeners.Contains(listenerId))
                                        .Select(entry => entry.EventId)
                                        .ToList());
        }

        /// <summary>
        /// Keeps no state of its own beyond the listener id. Every Allow call goes to the parent
        /// registry.
        /// </summary>
        private sealed class EventFilter : ITraceListenerEventFilter
        {
            private readonly string _listenerId;
            private readonly EventRegistry _parent;

            public EventFilter(string listenerId, EventRegistry parent)
            {
                _parent = parent;
                _listenerId = listenerId;
            }

            public bool Allow(int eventId)
            {
                return _parent.AllowEvent(_listenerId, eventId);
            }
        }
    }
}
