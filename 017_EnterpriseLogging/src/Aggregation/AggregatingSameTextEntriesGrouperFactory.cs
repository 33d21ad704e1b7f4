/*
 * Groups log entries by event id plus exact message text and folds each group into one summary
 * entry. CreateEntriesGrouper builds a dispatcher that keys every entry by GroupingKey and asks
 * the base class for a grouper for each key; that grouper's aggregators hand finished groups back
 * to AggregateEntries. A key's grouper left unused longer than the obsolescence period is disposed
 * by the dispatcher.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Logging.ComponentLogging;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.Aggregation
{
	/// <summary>
	/// Объект этого класса агрегирует логированные сообщения с одинаковым
	/// идентификатором события и одинаковым текстом.
	/// </summary>
	public class AggregatingSameTextEntriesGrouperFactory : TimePeriodLoggerEntriesGrouperBase<AggregatingSameTextEntriesGrouperFactory.GroupingKey>
	{
		private readonly ILogFormatter _logFormatter;
		private readonly TimeSpan _grouperObsolencePeriod;
		private readonly IResourceProvider _resourceProvider;

		public AggregatingSameTextEntriesGrouperFactory(
			IDelayedJobExecuter jobExecuter,
			IGroupingInfoProvider groupingInfoProvider,
			ILogFormatter formatter,
			ICurrentTimeProvider currentTimeProvider,
			TimeSpan grouperObsolencePeriod,
			FirstElementAggregationHandling firstElementAggregationHandling,
      IResourceProvider resourceProvider)
			: base(jobExecuter, firstElementAggregationHandling, groupingInfoProvider, currentTimeProvider)
		{
			Enterprise.Common.AdvancedGuard.CheckValuesNotNull(
				new
				{
					formatter, 
					currentTimeProvider,
					resourceProvider
				});

			_logFormatter = formatter;
			_grouperObsolencePeriod = grouperObsolencePeriod;
			_resourceProvider = resourceProvider;
		}

		public override IEntriesGrouper<LogEntry> CreateEntriesGrouper(Action<LogEntry> entryProcessor)
		{
			// Each call builds a fresh dispatcher, so each entry processor gets its own set of
			// groupers, one per key.
			return new DispatchingOverInfiniteKeysetEntriesGrouper<GroupingKey, LogEntry>(
				GetGrouperFactory(entryProcessor),
				entry => new GroupingKey(entry.GetNotNull("entry")),
				CurrentTimeProvider,
				_grouperObsolencePeriod);
		}

		protected override int GetEventId(GroupingKey key)
		{
			return key.EventId;
		}

		protected override LogEntry AggregateEntries(System.Collections.Generic.IEnumerable<LogEntry> entries)
		{
			// The summary line gets the group size, then the earliest and latest timestamps in
			// local time; for a group of three entries the count argument is 3.
			var aggregatedMessage =
				string.Format(
          _resourceProvider.GetString_Logging_NumberOfEventsOccured(),
          entries.Count(),
					GetDateTimeStringForInterval(entries.Min(entry => entry.TimeStamp)),
					GetDateTimeStringForInterval(entries.Max(entry => entry.TimeStamp.ToLocalTime()))) + Environment.NewLine;

			// The summary's text and metadata come from the first entry in the group; the other
			// entries add only to the count and the time range.
			var firstEntry = entries.First();

			return new LogEntry(
				aggregatedMessage + _logFormatter.Format(firstEntry),
				firstEntry.Categories,
				firstEntry.Priority,
				firstEntry.EventId,
				firstEntry.Severity,
				firstEntry.Title,
        null);
		}

		private static string GetDateTimeStringForInterval(DateTime dateTime)
		{
			return dateTime.ToLocalTime().ToString();
		}

		/// <summary>
		/// Класс группировочного ключа для логгируемых записей
		/// </summary>
		public sealed class GroupingKey
		{
			public GroupingKey(LogEntry logEntry)
			{
				EventId = logEntry.EventId;
				Message = logEntry.Message;

        // A null message is rejected because Equals and GetHashCode both depend on it.
        Guard.CheckNotNull<string, ArgumentException>(Message, () => new ArgumentException("logEntry.Message must be set"));
			}

			public int EventId { get; private set; }

			public string Message { get; private set; }

			public override bool Equals(object obj)
			{
				var other = obj as GroupingKey;
				if (other == null)
				{
					return false;
				}

				return other.EventId == EventId && other.Message == Message;
			}

			public override int GetHashCode()
			{
				// XOR of the event id and the message hash; keys that are equal under Equals match
				// in both parts, so they get equal hashes.
				return EventId ^ Message.GetHashCode();
			}
		}
	}
}
