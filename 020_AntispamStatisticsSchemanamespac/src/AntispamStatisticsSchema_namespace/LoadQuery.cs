/*
 * Reads back the antispam statistics rows stored for one exact timestamp and turns each into a
 * generic Entry. Execute converts the FILETIME to a DateTime, filters the table supplied by
 * BaseQuery on an exact Time match, and maps each row through CreateEntry. The field names it
 * writes are the same ones StoreQuery and UpdateQuery look up.
 */
using System.Linq;

namespace AntispamStatisticsSchema_namespace
{
    using Statistics;
    using Statistics.Dal;
    class LoadQuery : BaseQuery, ISelectByTimeQuery
    {
        public LoadQuery(StatsDb connection)
            : base(connection)
        {
        }

        #region ISelectByTimeQuery Members

        public Entry[] Execute(_FILETIME time)
        {
            var tm = Converters.FileTime2DateTime(time);
            var records =
                from s in GetTable()
                where s.Time == tm
                select s;

            // Each entry carries the requested FILETIME rather than a time read back from the row,
            // and no matching rows gives an empty array.
            return (from v in records select CreateEntry(time, v)).ToList().ToArray();
        }
        #endregion

        private static Entry CreateEntry(_FILETIME time, AntispamStatisticsSchema v)
        {
            // Verdict goes into the int fields, ServerIdentifier into the string fields, and Count
            // and Size into the Int64 fields.
            return new Entry()
            {
                Time = time,
                id = v.Id,
                Fields = new Fields
                {
                    IntFields = new[] {
                        new IntField
                        {
                            Name = "Verdict",
                            Value = v.Verdict
                        }},
                    StringFields = new[] {
                        new StringField
                        {
                            Name = "ServerIdentifier",
                            Value = v.ServerIdentifier
                        }},
                    Int64Fields = new[] {
                        new Int64Field
                        {
                            Name = "Count",
                            Value = v.Count
                        },

                        new Int64Field
                        {
                            Name = "Size",
                            Value = v.Size
                        }}
                }
            };
        }
    }
}
