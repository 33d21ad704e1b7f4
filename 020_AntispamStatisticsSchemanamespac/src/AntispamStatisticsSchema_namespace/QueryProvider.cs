/*
 * Hands out query objects that all share one StatsDb wrapper around the given connection, and
 * manages a single transaction on it. The fixed queries are created anew on each property read.
 * Named select queries are found once, at construction, by reflecting over this assembly's classes
 * in the same namespace that implement INamedSelectQuery. They are keyed by their static Name and
 * instantiated on demand with the database and logger. BeginTransaction, then Commit or Rollback,
 * must come in that order, since the transaction lives in the shared StatsDb.
 */
namespace AntispamStatisticsSchema_namespace
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using Statistics;
    using Statistics.Dal;
    using IQueryProvider = Statistics.IQueryProvider;

    sealed class QueryProvider : IQueryProvider
    {
        readonly IDbConnection _connection;
        readonly ILogger _logger;
        StatsDb _database;
        readonly Dictionary<string, Type> _queries = new Dictionary<string, Type>();

        public QueryProvider(IDbConnection connection, ILogger logger, int timeoutSeconds)
        {
            _database = new StatsDb(connection);
            // Zero leaves the StatsDb's default command timeout in place.
            if (timeoutSeconds != 0)
            {
                _database.CommandTimeout = timeoutSeconds;
            }
            _logger = logger;
            LoadQueries();
        }

        #region IQueryProvider Members

        IClearDbQuery IQueryProvider.ClearDbQuery { get { return new ClearDbQuery(_database); } }

        IDeleteQuery IQueryProvider.DeleteQuery { get { return new DeleteQuery(_database); } }

        ISelectByTimeQuery IQueryProvider.SelectByTimeQuery { get { return new LoadQuery(_database); } }

        IStoreQuery IQueryProvider.StoreQuery { get { return new StoreQuery(_database); } }

        INamedSelectQuery IQueryProvider.CreateNamedSelectQuery(string queryName)
        {
            if (queryName == null)
            {
                throw new ArgumentException("queryName");
            }
            return CreateQuery(queryName);
        }

        IUpdateQuery IQueryProvider.UpdateQuery
        {
            get
            {
                var queryProvider = (IQueryProvider) this;
                // The update query receives a StoreQuery so that it can insert a row when no
                // existing one matches.
                return new UpdateQuery(_database, queryProvider.StoreQuery);
            }
        }

        void IQueryProvider.BeginTransaction()
        {
            // Only one transaction at a time: a second begin before Commit or Rollback throws.
            if (_database.Transaction != null)
            {
                throw new InvalidOperationException("Overlapped transactions are not supported");
            }
            _database.Transaction = _database.Connection.BeginTransaction();
        }

        void IQueryProvider.Commit()
        {
            if (_database.Transaction == null)
            {
                throw new InvalidOperationException("There is no transaction to commit");
            }
            try
            {
                _database.Transaction.Commit();
            }
            catch (Exception)
            {
                // A failed commit is rolled back and the original exception is rethrown to the
                // caller.
                _database.Transaction.Rollback();
                throw;
            }
            finally
            {
                // Clearing the transaction whether the commit succeeds or fails lets the next
                // BeginTransaction succeed.
                _database.Transaction = null;
            }
        }

        void IQueryProvider.Rollback()
        {
            if (_database.Transaction == null)
            {
                throw new InvalidOperationException("There is no transaction to rollback");
            }
            try
            {
                _database.Transaction.Rollback();
            }
            finally
            {
                _database.Transaction = null;
            }
        }

        #endregion

        private void LoadQueries()
        {
            var currentNamespace = GetType().Namespace;
            var queryTypes = from t in Assembly.GetExecutingAssembly().GetTypes()
                             where t.IsClass && t.Namespace == currentNamespace && t.GetInterfaces().Contains(typeof(INamedSelectQuery))
                             select t;
            foreach (var queryType in queryTypes)
            {
                // Dictionary.Add throws if two query types report the same name, so names must be
                // unique.
                _queries.Add(GetQueryName(queryType), queryType);
            }
        }

        private INamedSelectQuery CreateQuery(string queryName)
        {
            if (!_queries.ContainsKey(queryName))
            {
                var message = string.Format("Query '{0}' not found.", queryName);
                throw new ArgumentException(message);
            }
            // The query type needs a constructor taking the StatsDb and the logger.
            return (INamedSelectQuery)Activator.CreateInstance(_queries[queryName], _database, _logger);
        }

        private static string GetQueryName(Type queryType)
        {
            // Each query type must expose a public static Name property, which is read with a null
            // instance.
            var prop = queryType.GetProperty("Name");
            return (string)prop.GetValue(null, null);
        }
    }
}
