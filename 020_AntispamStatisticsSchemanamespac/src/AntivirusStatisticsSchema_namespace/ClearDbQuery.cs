/*
 * Removes every row whose time is strictly before the given FILETIME and commits the deletion with
 * one SubmitChanges call.
 */
using System.Linq;
using System.Data.Linq;


namespace AntivirusStatisticsSchema_namespace
{
    internal sealed class ClearDbQuery
        : BaseQuery
        , Statistics.IClearDbQuery
    {
        public ClearDbQuery(Statistics.StatsDb database)
            : base(database)
        {
        }

        public void Execute(Statistics._FILETIME ft)
        {
            var time = Statistics.Dal.Converters.FileTime2DateTime(ft);
            var table = GetTable();

            // Rows stamped exactly at the cutoff are kept; nothing is deleted until SubmitChanges
            // runs.
            var rows = table.Where(s => s.Time < time);
            table.DeleteAllOnSubmit(rows);

            SubmitChanges();
        }
    }
}
