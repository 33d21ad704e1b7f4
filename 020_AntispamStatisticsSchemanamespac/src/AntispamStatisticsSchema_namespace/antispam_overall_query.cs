/*
 * Sums antispam rows in the half-open range [dateFrom, dateTo) into time buckets of width quantum.
 * Each bucket is split further by verdict and server identifier, and Count and Size are summed per
 * group. Filtering, grouping and summing are composed on the table as one query. The string form
 * of that query goes to the logger. The query is then enumerated and each group becomes a
 * Statistics.Entry with a FILETIME time.
 */
using System;
using System.Linq;

namespace AntispamStatisticsSchema_namespace
{
    internal sealed class antispam_overall_query
        : BaseQuery
        , Statistics.INamedSelectQuery
    {
        private readonly Statistics.Dal.ILogger _logger;

        public antispam_overall_query(Statistics.StatsDb connection, Statistics.Dal.ILogger logger)
            : base(connection)
        {
            _logger = logger;
        }

        public static string Name
        {
            get { return "antispam_overall"; }
        }

        public Statistics.Entry[] Execute(Statistics._FILETIME dateFrom, Statistics._FILETIME dateTo, Statistics._FILETIME quantum)
        {
            var dateFromConverted = Statistics.Dal.Converters.FileTime2DateTime(dateFrom);
            var dateToConverted = Statistics.Dal.Converters.FileTime2DateTime(dateTo);

            var table = GetTable();

            // The bucket formula divides by quantum's ticks, so quantum must not be zero.
            var quantumConverted = Statistics.Dal.Converters.FileTimeToTimeSpan(quantum);

            // Example: dateFrom 10:00, quantum 15 min, a row at 10:37 gives 37 min / 15 min = 2 by
            // integer division, and 2 * 15 min puts it in the 10:30 bucket; a row exactly at
            // dateTo is excluded.
            var temp1 =
                table
                    .Where(row => 
                        row.Time >= dateFromConverted 
                        && row.Time < dateToConverted)
                    .GroupBy(
                        row => new
                        {
                            QuantifiedTime =
                                dateFromConverted +
                                new TimeSpan(
                                    ((row.Time - dateFromConverted).Ticks / quantumConverted.Ticks) * quantumConverted.Ticks),
                            row.Verdict,
                            row.ServerIdentifier,
                        })
                    .Select(grouping => new
                    {
                        QuantifiedTime = grouping.Key.QuantifiedTime,
                        Verdict = grouping.Key.Verdict,
                        ServerIdentifier = grouping.Key.ServerIdentifier,
                        Count = grouping.Sum(p => p.Count),
                        Size = grouping.Sum(p => p.Size),
                    })
                ;

            // The query text is passed as a delegate, so building the string is left to the
            // logger.
            _logger.LogSelectRequestSql("AntispamStatisticsSchema", Name, () => temp1.ToString());

            // AsEnumerable moves entry building into memory so the converters run on the results;
            // id is 0 because each entry sums many rows.
            var temp2 = temp1.AsEnumerable().Select(e => 
                    new Statistics.Entry {
                        id = 0ul,
                        Time = Statistics.Dal.Converters.DateTime2FileTime(e.QuantifiedTime),
                        Fields = new Statistics.Fields()
                        {
                            IntFields = new [] { new Statistics.IntField { Name = "Verdict", Value = e.Verdict }, },
                            StringFields = new [] { new Statistics.StringField { Name = "ServerIdentifier", Value = e.ServerIdentifier }, },
                            Int64Fields = new[] {
                                new Statistics.Int64Field { Name = "Count", Value = e.Count },
                                new Statistics.Int64Field { Name = "Size", Value = e.Size },
                            },
                        },
                    })
                .ToArray();

            return temp2;
        }
    }
}
