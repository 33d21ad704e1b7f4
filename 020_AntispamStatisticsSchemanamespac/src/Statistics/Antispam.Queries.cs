/*
 * Wraps a StatsDb context for query classes: it exposes the context's AntispamStatisticsSchema
 * table and commits pending changes through that same context.
 */
using System;
using System.Linq.Expressions;

using Statistics.Dal;
using Statistics;

    namespace AntispamStatisticsSchema_namespace
    {
        internal class BaseQuery
        {
            readonly System.Data.IDbConnection _connection;
            readonly StatsDb _database;
            readonly System.Data.Linq.Table<AntispamStatisticsSchema> _table;

            public BaseQuery(StatsDb database)
            {
                if (database == null) throw new ArgumentNullException("database");

                _database = database;
                // The table is read once here, so every GetTable call returns this same object
                // from this context.
                _table = _database.AntispamStatisticsSchema;
            }

            protected System.Data.Linq.Table<AntispamStatisticsSchema> GetTable()
            {
                return _table;
            }

            protected void SubmitChanges()
            {
                _database.SubmitChanges();
            }
        }
    }
