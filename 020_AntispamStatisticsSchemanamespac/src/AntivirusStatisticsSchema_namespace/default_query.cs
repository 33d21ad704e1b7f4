/*
 * Converts FILETIME bounds and quantum to DateTime and TimeSpan, builds one grouped aggregate
 * query over the statistics table, hands the logger a delegate that renders its SQL, then runs the
 * query and turns each group into a Statistics.Entry. Time buckets are aligned to dateFrom, not to
 * clock boundaries.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AntivirusStatisticsSchema_namespace
{
    // Selects events between "dateFrom" and "dateTo". Events are quantified into time periods of "quantum" durations.
    // Events are also grouped by "Source", "Verdict", "Action", "ServerIdentifier".
    // Events in the same group are summed by their "Count" and "Size" (there is a field that holds number of events).
    internal sealed class default_query : BaseQuery, Statistics.INamedSelectQuery
    {
        /// <summary>
        /// Used only to log the generated SELECT text for this query.
        /// </summary>
        private readonly Statistics.Dal.ILogger _logger;

        public default_query(Statistics.StatsDb connection, Statistics.Dal.ILogger logger) : base(connection)
        {
            _logger = logger;
        }

        /// <summary>
        /// Fixed name "default", the same name this query passes to the SQL logger.
        /// </summary>
        public static string Name
        {
            get { return "default"; }
        }


        // **** FUNCTION : Execute ****
        public Statistics.Entry[] Execute(Statistics._FILETIME dateFrom, Statistics._FILETIME dateTo, Statistics._FILETIME quantum)
        {
            DateTime dateFromConverted = Statistics.Dal.Converters.FileTime2DateTime(dateFrom);
            DateTime dateToConverted = Statistics.Dal.Converters.FileTime2DateTime(dateTo);

            var table = GetTable();
            // Quantum must be non-zero, because its Ticks are the divisor in the bucket expression
            // below.
            TimeSpan quantumConverted = Statistics.Dal.Converters.FileTimeToTimeSpan(quantum);

            // The range is half-open: a row at exactly dateTo is excluded.
            var temp1 = table
            .Where(row =>
            (row.Time >= dateFromConverted) && (row.Time < dateToConverted))
            .GroupBy(row =>
            new
            {
                QuantifiedTime = dateFromConverted + new TimeSpan(((row.Time - dateFromConverted).Ticks / quantumConverted.Ticks) * quantumConverted.Ticks),
                Source = row.Source,
                Verdict = row.Verdict,
                Action = row.Action,
                ServerIdentifier = row.ServerIdentifier
            })
            .Select(grouping =>
            new
            {
                QuantifiedTime = grouping.Key.QuantifiedTime,
                Source = grouping.Key.Source,
                Verdict = grouping.Key.Verdict,
                Action = grouping.Key.Action,
                ServerIdentifier = grouping.Key.ServerIdentifier,
                Count = grouping.Sum(p => p.Count),
                Size = grouping.Sum(p => p.Size)
            });

            // The SQL text is passed as a delegate, so it is rendered only if the logger calls it.
            _logger.LogSelectRequestSql("AntivirusStatisticsSchema", "default", () => temp1.ToString());     
            
            // AsEnumerable runs the grouped query and moves the rest into memory, where the
            // converters and Entry construction run.
            var result = temp1
                .AsEnumerable()
                .Select(e => new Statistics.Entry
                {
                    id = 0, // Entries can have data from several table rows, so id is not applicable.
                    Time = global::Statistics.Dal.Converters.DateTime2FileTime(e.QuantifiedTime),
                    Fields = new Statistics.Fields
                    {
                        IntFields = new Statistics.IntField[]
                        {
                            new Statistics.IntField { Name = "Source", Value = e.Source },
                            new Statistics.IntField { Name = "Verdict", Value = e.Verdict },
                            new Statistics.IntField { Name = "Action", Value = e.Action }
                        },
                        StringFields = new Statistics.StringField[]
                        {
                            new Statistics.StringField { Name = "ServerIdentifier", Value = e.ServerIdentifier }
                        },
                        Int64Fields = new Statistics.Int64Field[]
                        {
                            new Statistics.Int64Field { Name = "Count", Value = e.Count },
                            new Statistics.Int64Field { Name = "Size", Value = e.Size }
                        }
                    }
                })
                .ToArray();

            // One entry per distinct bucket and key combination; the array is empty when no rows
            // fall in the range.
            return result;
        }
    }
}
