/*
 * Settings for one log event. They tie a source enum type name and member name to an event id, a
 * severity, grouping info and the listener ids that should receive it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging.ComponentLogging
{
    public sealed class LogEventSettings
    {
        public LogEventSettings()
        {
            EnabledEventListeners = new Collection<string>();
        }

        public LogEventSettings(IEnumerable<string> enabledListeners)
        {
            AdvancedGuard.CheckValuesNotNull(new { enabledListeners });

            // The listeners are copied into a new list, so the caller's sequence is read once
            // here.
            EnabledEventListeners = enabledListeners.ToList();
        }

        /// <summary>
        /// Compared with the enum type's assembly-qualified name by SubsystemEventRegistry.
        /// </summary>
        public string SourceEventCodeType { get; set; }

        /// <summary>
        /// Parsed with Enum.Parse into the enum type named by SourceEventCodeType.
        /// </summary>
        public string SourceEventCode { get; set; }

        public int EventId { get; set; }

        public GroupingInfo GroupingInfo { get; set; }

        public EventSeverity EventSeverity { get; set; }

        public ICollection<string> EnabledEventListeners { get; private set; }
    }
}
