/*
 * Removes the one row with the given id and commits at once.
 */
using System;
using System.Linq;
using System.Data.Linq;


namespace AntivirusStatisticsSchema_namespace
{
    internal sealed class DeleteQuery
        : BaseQuery
        , Statistics.IDeleteQuery
    {
        public DeleteQuery(Statistics.StatsDb connection)
            : base (connection)
        {            
        }

        public void Execute(ulong id)
        {
            // Single throws when no row or more than one row matches, so nothing is queued for
            // deletion then.
            var row = GetTable().Where(s => s.Id == id).Single();
            GetTable().DeleteOnSubmit(row);
            SubmitChanges();
        }
    }
}
