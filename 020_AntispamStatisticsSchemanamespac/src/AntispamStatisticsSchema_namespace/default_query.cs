/*
 * Answers the "default" named select for antispam statistics. Rows whose Time falls in the
 * half-open range [dateFrom, dateTo) are grouped by time bucket, Verdict and ServerIdentifier, and
 * their Count and Size are summed. Each group is returned as an Entry. The filtering and grouping
 * are built as one LINQ to SQL query, and only the Entry objects are built in memory.
 */
using System;
using System.Data.Linq;
using System.Linq;

using Statistics;
using Statistics.Dal;

namespace AntispamStatisticsSchema_namespace
{
    sealed class default_query : BaseQuery, INamedSelectQuery
    {
        readonly ILogger _logger;

        public static string Name
        {
            get { return "default"; }
        }

        public default_query(StatsDb connection, ILogger logger)
            : base(connection)
        {
            _logger = logger;
        }

        public Entry[] Execute(_FILETIME dateFrom, _FILETIME dateTo, _FILETIME quantum)
        {
            var dateFromConverted = Converters.FileTime2DateTime(dateFrom);
            var dateToConverted = Converters.FileTime2DateTime(dateTo);

            var table = GetTable();
            var quantumConverted = Converters.FileTimeToTimeSpan(quantum);

            // Buckets start at dateFrom, not at a fixed clock boundary. With dateFrom 10:00 and a
            // 15-minute quantum, a row at 10:37 is 37 minutes in; integer division gives 2, so it
            // lands in the 10:30 bucket. The quantum must be non-zero because its ticks are the
            // divisor.
            var temp1 = (from row in table
                         where row.Time >= dateFromConverted && row.Time < dateToConverted
                         group row by new { QuantifiedTime = (dateFromConverted + new TimeSpan((((row.Time - dateFromConverted).Ticks / quantumConverted.Ticks) * quantumConverted.Ticks))), row.Verdict, row.ServerIdentifier } into grouping
                         select new { grouping.Key.QuantifiedTime, grouping.Key.Verdict, grouping.Key.ServerIdentifier, Count = grouping.Sum(p => p.Count), Size = grouping.Sum(p => p.Size) });

            _logger.LogSelectRequestSql(@"AntispamStatisticsSchema", @"default", () => temp1.ToString());

            var temp2 = (from e in temp1.AsEnumerable() select new Entry { id = 0, Time = Converters.DateTime2FileTime(e.QuantifiedTime), Fields = new Fields { IntFields = new IntField[] { new IntField { Name = "Verdict", Value = e.Verdict } }, StringFields = new StringField[] { new StringField { Name = "ServerIdentifier", Value = e.ServerIdentifier } }, Int64Fields = new Int64Field[] { new Int64Field { Name = "Count", Value = e.Count }, new Int64Field { Name = "Size", Value = e.Size } } } }).ToArray();

            return temp2;
        }
    }
}
