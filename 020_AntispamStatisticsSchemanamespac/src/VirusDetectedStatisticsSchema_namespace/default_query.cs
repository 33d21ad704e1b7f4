/*
 * Answers the "default" named select for virus detections in the same way. Rows in [dateFrom,
 * dateTo) are grouped by a dateFrom-aligned time bucket, VirusName and ServerIdentifier, and their
 * Count is summed into one Entry per group.
 */
using System;
using System.Data.Linq;
using System.Linq;

using Statistics;
using Statistics.Dal;

namespace VirusDetectedStatisticsSchema_namespace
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

            // Count is cast to long before summing, so the total is computed as a long.
            var temp1 = (from row in table
                         where row.Time >= dateFromConverted && row.Time < dateToConverted
                         group row by new { QuantifiedTime = (dateFromConverted + new TimeSpan((((row.Time - dateFromConverted).Ticks / quantumConverted.Ticks) * quantumConverted.Ticks))), row.VirusName, row.ServerIdentifier } into grouping
                         select new { grouping.Key.QuantifiedTime, grouping.Key.VirusName, grouping.Key.ServerIdentifier, Count = grouping.Sum(p => (long)p.Count) });

            // The SQL text is handed over as a lambda, so it is built only if the logger calls it;
            // calling ToString does not run the query.
            _logger.LogSelectRequestSql(@"VirusDetectedStatisticsSchema", @"default", () => temp1.ToString());

            // ToArray runs the query once. IntFields is an empty array rather than null, and every
            // Entry gets id 0.
            var temp2 = (from e in temp1.AsEnumerable() select new Entry { id = 0, Time = Converters.DateTime2FileTime(e.QuantifiedTime), Fields = new Fields { IntFields = new IntField[] { }, StringFields = new StringField[] { new StringField { Name = "VirusName", Value = e.VirusName }, new StringField { Name = "ServerIdentifier", Value = e.ServerIdentifier } }, Int64Fields = new Int64Field[] { new Int64Field { Name = "Count", Value = e.Count } } } }).ToArray();

            return temp2;
        }
    }
}
