/*
 * Merges an entry into the antispam statistics. A row with the same time, verdict and server
 * identifier has its counters increased; otherwise the entry is inserted through the supplied
 * store query.
 */
using System.Linq;
using Statistics;
using Statistics.Dal;

namespace AntispamStatisticsSchema_namespace
{
    sealed class UpdateQuery : BaseQuery, IUpdateQuery
    {
        readonly IStoreQuery _storeQuery;

        public UpdateQuery(StatsDb connection, IStoreQuery storeQuery)
            :base(connection)
        {
            _storeQuery = storeQuery;
        }

        #region IUpdateQuery Members

        public void Execute(_FILETIME time, Entry entry)
        {

            // SingleOrDefault yields null when no row matches and throws if more than one does.
            var record = (from s in GetTable()
                          where s.Time == Converters.FileTime2DateTime(time) && 
                          s.Verdict == GetIntFieldValue(entry, "Verdict") &&
                          s.ServerIdentifier == GetStringFieldValue(entry, "ServerIdentifier") &&
                          true
                          select s).SingleOrDefault();

            if (record != null)
            {
                // Counters accumulate: a stored Count of 5 merged with an entry Count of 3 becomes
                // 8, and Size adds up the same way.
                record.Count += GetInt64FieldValue(entry, "Count");
                record.Size += GetInt64FieldValue(entry, "Size");
                SubmitChanges();
            }
            else
            {
                _storeQuery.Execute(time, entry.Fields);
            }
        }

        #endregion

        /// <summary>
        /// Like the other two helpers, this throws unless the field name occurs exactly once in the
        /// entry's list.
        /// </summary>
        private static int GetIntFieldValue(Entry entry, string valueName)
        {
            return entry.Fields.IntFields.Single(field => field.Name == valueName).Value;
        }

        private static string GetStringFieldValue(Entry entry, string valueName)
        {
            return entry.Fields.StringFields.Single(field => field.Name == valueName).Value;
        }

        private static long GetInt64FieldValue(Entry entry, string valueName)
        {
            return entry.Fields.Int64Fields.Single(field => field.Name == valueName).Value;
        }
    }
}
