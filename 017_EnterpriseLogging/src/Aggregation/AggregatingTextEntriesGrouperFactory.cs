/*
 * Merges a period's log entries into one text entry per event id. CreateEntriesGrouper gives each
 * event id its own grouper, built by the base class from the entry processor. For each group,
 * AggregateEntries writes a header with the count and the earliest and latest times. It then adds
 * each formatted entry and copies the metadata from the first entry.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Common.Localizing;
using Enterprise.Logging.ComponentLogging;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.Aggregation
{
    public class AggregatingTextEntriesGrouperFactory : TimePeriodLoggerEntriesGrouperBase<int>
    {

        private readonly ILogFormatter _logFormatter;
        private readonly IResourceProvider _resourceProvider;

        public AggregatingTextEntriesGrouperFactory(
            IDelayedJobExecuter jobExecuter,
            IGroupingInfoProvider groupingInfoProvider,
            ILogFormatter formatter,
            ICurrentTimeProvider currentTimeProvider,
            FirstElementAggregationHandling firstElementAggregationHandling,
            IResourceProvider resourceProvider)
            : base(jobExecuter, firstElementAggregationHandling, groupingInfoProvider, currentTimeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(formatter, resourceProvider);

            _logFormatter = formatter;
            _resourceProvider = resourceProvider;
        }

        public override IEntriesGrouper<LogEntry> CreateEntriesGrouper(Action<LogEntry> entryProcessor)
        {
            // Key is EventId, so entries with ids 5 and 7 go to two separate groupers while two
            // entries with id 5 share one.
            return new DispatchingOverFiniteKeysetEntriesGrouper<LogEntry, int>(GetGrouperFactory(entryProcessor), entry => entry.EventId);
        }

        /// <summary>
        /// The dispatch key is the event id itself, so no mapping is needed.
        /// </summary>
        protected override int GetEventId(int key)
        {
            return key;
        }

        protected override LogEntry AggregateEntries(System.Collections.Generic.IEnumerable<LogEntry> entries)
        {
            // The entries must not be empty, since Min, Max and First throw on an empty sequence;
            // for three entries the count argument is 3.
            var entryPrefixText = string.Format(_resourceProvider.GetString_Logging_NumberOfEventsOccured(), entries.Count(), GetDateTimeStringForInterval(entries.Min(entry => entry.TimeStamp)), GetDateTimeStringForInterval(entries.Max(entry => entry.TimeStamp.ToLocalTime()))) + Environment.NewLine;

            // Aggregate without a seed joins the formatted entries with a newline only between
            // them, so no newline is left at the end.
            var resultTextOfAggregatedEntries = entryPrefixText +
                                                entries.Select(entry => _logFormatter.Format(entry)).Aggregate(
                                                    (aggregate, item) => aggregate + Environment.NewLine + item);

            var firstEntry = entries.First();

            // Categories, priority, event id, severity and title all come from the first entry;
            // the last constructor argument is null.
            return new LogEntry(resultTextOfAggregatedEntries, firstEntry.Categories, firstEntry.Priority, firstEntry.EventId, firstEntry.Severity, firstEntry.Title, null);
        }

        private static string GetDateTimeStringForInterval(DateTime dateTime)
        {
            return dateTime.ToLocalTime().ToString();
        }
    }
}
