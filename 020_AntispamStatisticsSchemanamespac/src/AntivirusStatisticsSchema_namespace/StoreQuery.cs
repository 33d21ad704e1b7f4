/*
 * Inserts one antivirus row built from a named field set and commits it right away. Source,
 * Verdict, Action, ServerIdentifier, Count and Size are each looked up by exact name.
 */
using System;
using System.Linq;

namespace AntivirusStatisticsSchema_namespace
{
    internal sealed class StoreQuery
        : BaseQuery
        , Statistics.IStoreQuery
    {
        public StoreQuery(Statistics.StatsDb connection)
            : base(connection)
        {
        }

        public void Execute(Statistics._FILETIME time, Statistics.Fields fieldSet)
        {
            // Each Single requires exactly one field with that name in its list; a missing or
            // repeated name throws before anything is inserted.
            var newEntry = new Statistics.AntivirusStatisticsSchema()
            {
                Time = Statistics.Dal.Converters.FileTime2DateTime(time),
                Source = fieldSet.IntFields.Single(p => p.Name == "Source").Value,
                Verdict = fieldSet.IntFields.Single(p => p.Name == "Verdict").Value,
                Action = fieldSet.IntFields.Single(p => p.Name == "Action").Value,
                ServerIdentifier = fieldSet.StringFields.Single(p => p.Name == "ServerIdentifier").Value,
                Count = fieldSet.Int64Fields.Single(p => p.Name == "Count").Value,
                Size = fieldSet.Int64Fields.Single(p => p.Name == "Size").Value,
            };

            // The new row is only queued by InsertOnSubmit and is written by the SubmitChanges
            // that follows.
            GetTable().InsertOnSubmit(newEntry);
            SubmitChanges();
        }
    }
}
