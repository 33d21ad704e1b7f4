/*
 * Computes the antivirus_overall report: rows whose Time falls in a half-open window are grouped
 * into fixed-length buckets per Source, Verdict and ServerIdentifier, with Count and Size summed
 * per group. BaseQuery holds the StatsDb context and exposes its AntivirusStatisticsSchema table,
 * which the query class reads through GetTable. Execute converts the FILETIME arguments, builds
 * the grouping query and logs its SQL. It then runs the query and reshapes each group into an
 * Entry with named, typed fields.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using Statistics.Dal;
using Statistics;

    namespace AntivirusStatisticsSchema_namespace
    {
        internal class BaseQuery
        {
            readonly System.Data.IDbConnection _connection;
            readonly StatsDb _database;
            readonly System.Data.Linq.Table<AntivirusStatisticsSchema> _table;

            public BaseQuery(StatsDb database)
            {
                if (database == null) throw new ArgumentNullException("database");

                _database = database;
                // Cached once, so every GetTable call on this instance returns the same table of
                // this context.
                _table = _database.AntivirusStatisticsSchema;
            }

            protected System.Data.Linq.Table<AntivirusStatisticsSchema> GetTable()
            {
                return _table;
            }

            protected void SubmitChanges()
            {
                _database.SubmitChanges();
            }
        }

        internal sealed class antivirus_overall_query : AntivirusStatisticsSchema_namespace.BaseQuery, INamedSelectQuery
        {
            readonly ILogger _logger;

            ///<summary>
            ///Creates a new <see cref="antivirus_overall_query"/> instance.
            ///</summary>
            public antivirus_overall_query(StatsDb connection, ILogger logger)
                : base(connection)
            {
                _logger = logger;
            }

            ///<summary>
            ///Returns the query name.
            ///</summary>
            public static string Name
            {
                // Execute passes this same literal as the query name when it logs the SQL.
                get { return "antivirus_overall"; }
            }

            ///<summary>
            ///This is the only entry point for executing query. 
            ///Executes a query with the given parameters and returns a reference data structure.
            ///</summary>
            public Entry[] Execute(_FILETIME dateFrom, _FILETIME dateTo, _FILETIME quantum)
            {
                var dateFromConverted = Converters.FileTime2DateTime(dateFrom);
                var dateToConverted = Converters.FileTime2DateTime(dateTo);
                var t = GetTable();
                // The quantum's tick count is the bucket divisor in the query below, so it must be
                // non-zero.
                var quantumConverted = Converters.FileTimeToTimeSpan(quantum);

                // Each row's offset from dateFrom is cut down to a whole number of quanta by
                // integer tick division. For example, with dateFrom 10:00, a 15 min quantum and a
                // row at 10:37, 37/15 = 2 quanta, so the row lands in the 10:30 bucket. A row at
                // exactly dateTo is excluded.
                var temp1 = from row in t where (row.Time >= dateFromConverted && row.Time < dateToConverted) group row by new { QuantifiedTime = dateFromConverted + new TimeSpan((row.Time - dateFromConverted).Ticks / quantumConverted.Ticks * quantumConverted.Ticks), row.Source, row.Verdict, row.ServerIdentifier } into grouping select new { grouping.Key.QuantifiedTime, grouping.Key.Source, grouping.Key.Verdict, grouping.Key.ServerIdentifier, Count = grouping.Sum(p => p.Count), Size = grouping.Sum(p => p.Size) };
                // Passed as a delegate, so the SQL text from the LINQ to SQL query's ToString is
                // built only if the logger calls it; the query has not run yet.
                _logger.LogSelectRequestSql("AntivirusStatisticsSchema", "antivirus_overall", () => temp1.ToString());

                // AsEnumerable runs the grouped query on the database and moves the projection
                // into memory, so the Converters calls are not translated to SQL; id is always 0.
                Entry[] result = temp1.AsEnumerable().Select(e => new Entry
                {
                    id = 0,
                    Time = Converters.DateTime2FileTime(e.QuantifiedTime),
                    Fields = new Fields
                    {
                        IntFields = new IntField[]
                        {
                            new IntField()
                            {
                                Name = "Source",
                                Value = e.Source
                            },
                            new IntField()
                            {
                                Name = "Verdict",
                                Value = e.Verdict
                            }
                        },
                        StringFields = new StringField[]
                        {
                            new StringField()
                            {
                                Name = "ServerIdentifier",
                                Value = e.ServerIdentifier
                            }
                        },
                        Int64Fields = new Int64Field[]
                        {
                            new Int64Field()
                            {
                                Name = "Count",
                                Value = e.Count
                            },
                            new Int64Field()
                            {
                                Name = "Size",
                                Value = e.Size
                            }
                        }
                    }
                }).ToArray();

                // An empty window yields an empty array rather than null.
                return result;
            }
        }
    }
