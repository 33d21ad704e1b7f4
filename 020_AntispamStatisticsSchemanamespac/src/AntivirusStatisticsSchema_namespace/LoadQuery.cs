/*
 * Loads every row stored at exactly the given time and turns each one into a Statistics.Entry. The
 * entry keeps the row's id and exposes its columns as named int, string and Int64 fields. These
 * are the same field names StoreQuery reads when inserting.
 */
using System;
using System.Linq;

namespace AntivirusStatisticsSchema_namespace
{
    internal class LoadQuery
        : BaseQuery
        , Statistics.ISelectByTimeQuery
    {
        public LoadQuery(Statistics.StatsDb connection)
            : base(connection)
        {
        }

        public Statistics.Entry[] Execute(Statistics._FILETIME time)
        {
            var tm = Statistics.Dal.Converters.FileTime2DateTime(time);
            // Matching uses exact equality, so a row only a tick away from time is not returned;
            // ToList fetches the rows before CreateEntry runs in memory.
            var rows = GetTable().Where(s => s.Time == tm).Select(s => s).ToList().Select(v => CreateEntry(time,  v)).ToArray();
            return rows;
        }

        /// <summary>
        /// Reuses the caller's FILETIME rather than converting the stored DateTime back, because
        /// the filter already required them to be equal.
        /// </summary>
        private static Statistics.Entry CreateEntry(Statistics._FILETIME time, Statistics.AntivirusStatisticsSchema v) {
          return new Statistics.Entry {
            Time = time,
            id = v.Id,
            Fields = new Statistics.Fields()
                  {
                    IntFields = new [] { new Statistics.IntField { Name = "Source", Value = v.Source }, new Statistics.IntField { Name = "Verdict", Value = v.Verdict }, new Statistics.IntField { Name = "Action", Value = v.Action }, },
                    StringFields = new [] { new Statistics.StringField { Name = "ServerIdentifier", Value = v.ServerIdentifier }, },
                    Int64Fields = new[] {
                                new Statistics.Int64Field { Name = "Count", Value = v.Count },
                                new Statistics.Int64Field { Name = "Size", Value = v.Size },
                                },
                  },
                };
        }
    }
}
