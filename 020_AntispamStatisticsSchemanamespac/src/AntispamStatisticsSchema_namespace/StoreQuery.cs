/*
 * Inserts one antispam statistics row built from a generic field set and submits it at once.
 */
namespace AntispamStatisticsSchema_namespace
{
    using System.Linq;
    using Statistics;
    using Statistics.Dal;

    sealed class StoreQuery : BaseQuery, IStoreQuery
    {
        public StoreQuery(StatsDb connection)
            : base(connection)
        {}

        #region IStoreQuery Members

        public void Execute(_FILETIME time, Fields fieldSet)
        {
            // Single throws unless each named field occurs exactly once in its list, so a missing
            // or repeated Verdict, ServerIdentifier, Count or Size aborts the insert.
            var record = new AntispamStatisticsSchema()
            {
                Time = Converters.FileTime2DateTime(time),
                Verdict = fieldSet.IntFields.Single(p => p.Name == "Verdict").Value,
                ServerIdentifier = fieldSet.StringFields.Single(p => p.Name == "ServerIdentifier").Value,
                Count = fieldSet.Int64Fields.Single(p => p.Name == "Count").Value,
                Size = fieldSet.Int64Fields.Single(p => p.Name == "Size").Value,
            };

            GetTable().InsertOnSubmit(record);
            SubmitChanges();
        }

        #endregion

    }
}
