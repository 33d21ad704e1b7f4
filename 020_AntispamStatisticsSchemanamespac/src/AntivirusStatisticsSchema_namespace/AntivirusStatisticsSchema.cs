/*
 * Keeps per-time statistics rows up to date and hands out query objects over one database context.
 * UpdateQuery finds the row matching an entry's time, Source, Verdict, Action and ServerIdentifier
 * and adds the entry's Count and Size to it. When no row matches, it passes the fields to the
 * store query instead. QueryProvider builds every query on its single StatsDb, registers named
 * select queries found by reflection in its own namespace, and tracks one transaction at a time,
 * which BeginTransaction opens and Commit or Rollback closes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using Statistics;
using Statistics.Dal;
using IQueryProvider = Statistics.IQueryProvider;

namespace AntivirusStatisticsSchema_namespace
{
    sealed class UpdateQuery : BaseQuery, IUpdateQuery
    {
        readonly IStoreQuery _storeQuery;


        public UpdateQuery(StatsDb connection, IStoreQuery storeQuery)
            : base(connection)
        {
            _storeQuery = storeQuery;
        }

        /// <summary>
        /// SingleOrDefault gives null when no row matches all five keys and throws when several do.
        /// With no match the whole field set is inserted through the store query. Otherwise the
        /// counters are summed: a stored Count 5 and Size 100 plus an entry Count 2 and Size 30 are
        /// saved as 7 and 130.
        /// </summary>
        public void Execute(_FILETIME time, Entry entry)
        {
            var tm = Converters.FileTime2DateTime(time);
            var storedItem = GetTable().SingleOrDefault(
                s => s.Time == tm &&
                s.Source == GetIntFieldValue(entry, "Source") &&
                s.Verdict == GetIntFieldValue(entry, "Verdict") &&
                s.Action == GetIntFieldValue(entry, "Action") &&
                s.ServerIdentifier == GetStringFieldValue(entry, "ServerIdentifier"));

            if (storedItem == null)
                _storeQuery.Execute(time, entry.Fields);
            else
            {
                storedItem.Count += GetInt64FieldValue(entry, "Count");
                storedItem.Size += GetInt64FieldValue(entry, "Size");
                SubmitChanges();
            }
        }

        /// <summary>
        /// Each of these helpers throws InvalidOperationException when the entry has no field of
        /// that name or has more than one.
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

    sealed class QueryProvider : IQueryProvider
    {
        readonly IDbConnection _connection;
        readonly ILogger _logger;
        StatsDb _database;

        /// <summary>
        /// A timeoutSeconds of 0 leaves the context's default command timeout in place; any other
        /// value replaces it for this context's commands.
        /// </summary>
        public QueryProvider(IDbConnection connection, ILogger logger, int timeoutSeconds)
        {
            _database = new StatsDb(connection);
            if (0 != timeoutSeconds)
            {
                _database.CommandTimeout = timeoutSeconds;
            }

            _logger = logger;
            LoadQueries();
        }

        IClearDbQuery IQueryProvider.ClearDbQuery
        {
            get { return new ClearDbQuery(_database); }
        }

        IDeleteQuery IQueryProvider.DeleteQuery
        {
            get { return new DeleteQuery(_database); }
        }

        ISelectByTimeQuery IQueryProvider.SelectByTimeQuery
        {
            get { return new LoadQuery(_database); }
        }

        IStoreQuery IQueryProvider.StoreQuery
        {
            get { return new StoreQuery(_database); }
        }

        IUpdateQuery IQueryProvider.UpdateQuery
        {
            // The fallback insert is built through the interface on the same StatsDb, so it shares
            // the update's context and any open transaction.
            get { var provider = (IQueryProvider)this; return new UpdateQuery(_database, provider.StoreQuery); }
        }

        INamedSelectQuery IQueryProvider.CreateNamedSelectQuery(string queryName)
        {
            if (null == queryName)
                throw new ArgumentException("queryName");
            return CreateQuery(queryName);
        }

        /// <summary>
        /// Maps the static Name of each discovered named select query class to its type; it is
        /// filled once, from the constructor.
        /// </summary>
        readonly Dictionary<string, Type> _queries = new Dictionary<string, Type>();

        /// <summary>
        /// Only classes in this provider's namespace that implement INamedSelectQuery are
        /// registered. Two classes reporting the same Name make Dictionary.Add throw, which aborts
        /// construction.
        /// </summary>
        void LoadQueries()
        {
            var currentNamespace = GetType().Namespace;

            var types = from t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes()
                        where t.IsClass && currentNamespace == t.Namespace && t.GetInterfaces().Contains(typeof(INamedSelectQuery))
                        select t;

            foreach (var type in types)
            {
                _queries.Add(GetQueryName(type), type);
            }
        }

        INamedSelectQuery CreateQuery(string queryName)
        {
            if (!_queries.ContainsKey(queryName))
            {
                var message = string.Format("Query '{0}' not found.", queryName);
                throw new ArgumentException(message);
            }

            // The registered type needs a constructor taking a StatsDb and an ILogger; the new
            // query shares this provider's context.
            return (INamedSelectQuery)Activator.CreateInstance(_queries[queryName], _database, _logger);
        }

        static string GetQueryName(Type queryType)
        {
            var propertyInfo = queryType.GetProperty("Name");
            // Name is read as a static property, because GetValue is given no instance.
            return (string)propertyInfo.GetValue(null, null);
        }

        /// <summary>
        /// Only one transaction can be held on the context; Commit or Rollback must clear it before
        /// BeginTransaction may be called again.
        /// </summary>
        void IQueryProvider.BeginTransaction()
        {
            if (null != _database.Transaction)
                throw new InvalidOperationException("Overlapped transactions are not supported");

            _database.Transaction = _database.Connection.BeginTransaction();
        }

        void IQueryProvider.Commit()
        {
            if (null == _database.Transaction)
                throw new InvalidOperationException("There is no transaction to commit");

            // If Commit throws, the transaction is rolled back and the error is rethrown. In every
            // case the finally clears Transaction so a new one can begin.
            try
            {
                _database.Transaction.Commit();
            }
            catch (Exception)
            {
                _database.Transaction.Rollback();
                throw;
            }
            finally
            {
                _database.Transaction = null;
            }
        }

        void IQueryProvider.Rollback()
        {
            if (null == _database.Transaction)
                throw new InvalidOperationException("There is no transaction to rollback");

            // Transaction is cleared even if Rollback throws, so a later BeginTransaction is not
            // blocked.
            try
            {
                _database.Transaction.Rollback();
            }
            finally
            {
                _database.Transaction = null;
            }
        }
    }
}
