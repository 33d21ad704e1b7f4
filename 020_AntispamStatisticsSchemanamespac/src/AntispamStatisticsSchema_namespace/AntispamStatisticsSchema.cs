/*
 * Deletes rows from the statistics table through the shared StatsDb: ClearDbQuery removes rows
 * older than a given time, and DeleteQuery removes one row by id. Each queues its deletes and then
 * sends them with SubmitChanges.
 */
using System;
using System.Linq;
using Statistics;
using Statistics.Dal;

namespace AntispamStatisticsSchema_namespace
{
    sealed class ClearDbQuery : BaseQuery, IClearDbQuery
    {
        public ClearDbQuery(StatsDb database) : base(database)
        {
        }

        public void Execute(_FILETIME ft)
        {
            var time = Converters.FileTime2DateTime(ft);
            var table = GetTable();
            var itemsToDelete = table.Where(s => s.Time < time);
            table.DeleteAllOnSubmit(itemsToDelete);
            SubmitChanges();
        }
    }

    sealed class DeleteQuery : BaseQuery, IDeleteQuery
    {
        public DeleteQuery(StatsDb connection)
            : base(connection)
        {
        }

        public void Execute(ulong id)
        {
            // Single throws if no row, or more than one row, has this id, so nothing is queued for
            // deletion in that case.
            var item = GetTable().Where(s => s.Id == id).Single();
            GetTable().DeleteOnSubmit(item);
            SubmitChanges();
        }
    }
}
