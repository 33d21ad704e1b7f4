/*
 * Reads and writes rows of the VirusDetectedStatisticsSchema table, each keyed by time, virus name
 * and server identifier and carrying a count. Every query class derives from BaseQuery, which
 * binds it to one StatsDb and that table, and each write ends in SubmitChanges. LoadQuery turns
 * the rows at one time into Entry objects with named fields, and StoreQuery inserts a row built
 * from such fields. UpdateQuery adds an entry's count to the matching row or falls back to
 * StoreQuery. QueryProvider hands out these queries over a single shared context, looks up named
 * select queries by reflection, and keeps at most one transaction open on that context.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using Statistics;
using Statistics.Dal;
using IQueryProvider = Statistics.IQueryProvider;

namespace VirusDetectedStatisticsSchema_namespace
{
    /// <summary>
    /// Holds the StatsDb and its VirusDetectedStatisticsSchema table for the derived queries. A
    /// null database is rejected at construction, so GetTable and SubmitChanges can rely on having
    /// a context.
    /// </summary>
    class BaseQuery
    {
        private readonly IDbConnection _connection;
        private readonly StatsDb _database;
        private readonly System.Data.Linq.Table<VirusDetectedStatisticsSchema> _table;

        public BaseQuery(StatsDb database)
        {
            if (null == database)
                throw new ArgumentNullException("database");

            _database = database;
            _table = _database.VirusDetectedStatisticsSchema;
        }

        protected System.Data.Linq.Table<VirusDetectedStatisticsSchema> GetTable()
        {
            return _table;
        }

        /// <summary>
        /// Sends every insert, update and delete queued on the shared context, including changes
        /// queued by other query objects built on the same StatsDb.
        /// </summary>
        protected void SubmitChanges()
        {
            _database.SubmitChanges();
        }
    }

    sealed class ClearDbQuery : BaseQuery, IClearDbQuery
    {
        public ClearDbQuery(StatsDb database) : base(database)
        {
        }

        /// <summary>
        /// Removes every row whose Time is strictly before the given time; a row at exactly that
        /// time stays. When no row is older, nothing is queued and the submit sends nothing.
        /// </summary>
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
            // Single throws InvalidOperationException when no row or several rows carry this id,
            // so nothing is queued for deletion in that case.
            var item = GetTable().Where(s => s.Id == id).Single();
            GetTable().DeleteOnSubmit(item);
            SubmitChanges();
        }
    }

    class LoadQuery : BaseQuery, ISelectByTimeQuery
    {
        public LoadQuery(StatsDb connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Returns one Entry per row whose Time equals the converted time; no match gives an empty
        /// array. Each Entry carries the caller's _FILETIME rather than a value read back from the
        /// row.
        /// </summary>
        public Entry[] Execute(_FILETIME time)
        {
            var tm = Converters.FileTime2DateTime(time);
            var query = GetTable().Where(s => s.Time == tm);
            var items = query.Select(s => s);
            return
                items.Select(v => CreateEntry(time, v)).ToList().
                                                        ToArray();
        }

        /// <summary>
        /// Builds the field layout that StoreQuery and UpdateQuery read back: no int fields, the
        /// string fields VirusName and ServerIdentifier, and one Int64 field, Count. The row's Id
        /// is copied into id.
        /// </summary>
        private static Entry CreateEntry(_FILETIME time, VirusDetectedStatisticsSchema v)
        {
            var entry = new Entry()
            {
                Time = time,
                id = v.Id,
                Fields = new Fields
                {
                    IntFields = new IntField[0],
                    StringFields = new[]
                        {
                            new StringField
                                {
                                    Name = "VirusName",
                                    Value = v.VirusName
                                },
                            new StringField
                                {
                                    Name = "ServerIdentifier",
                                    Value = v.ServerIdentifier
                                }
                        },
                    Int64Fields = new[]
                        {
                            new Int64Field
                                {
                                    Name = "Count",
                                    Value = v.Count
                                }
                        },
                }
            };

            return entry;
        }
    }

    sealed class StoreQuery : BaseQuery, IStoreQuery
    {
        public StoreQuery(StatsDb connection) : base(connection)
        {
        }

        /// <summary>
        /// VirusName, ServerIdentifier and Count must each appear exactly once in the field set;
        /// otherwise Single throws before anything is queued. Other fields are ignored. A new row
        /// is inserted even when one with the same key already exists, because merging happens only
        /// in UpdateQuery.
        /// </summary>
        public void Execute(_FILETIME time, Fields fieldSet)
        {
            var item = new VirusDetectedStatisticsSchema()
            {
                Time = Converters.FileTime2DateTime(time),
                VirusName = fieldSet.StringFields.Single(p => p.Name == "VirusName").Value,
                ServerIdentifier = fieldSet.StringFields.Single(p => p.Name == "ServerIdentifier").Value,
                Count = fieldSet.Int64Fields.Single(p => p.Name == "Count").Value
            };

            GetTable().InsertOnSubmit(item);
            SubmitChanges();
        }
    }

    sealed class UpdateQuery : BaseQuery, IUpdateQuery
    {
        readonly IStoreQuery _storeQuery;

        public UpdateQuery(StatsDb connection, IStoreQuery storeQuery)
            : base(connection)
        {
            _storeQuery = storeQuery;
        }

        /// <summary>
        /// A stored row is matched on Time, VirusName and ServerIdentifier. SingleOrDefault returns
        /// null when nothing matches and throws when several rows share that key. A new key goes to
        /// StoreQuery as a fresh row, while an existing row gets the entry's Count added: a stored
        /// 4 plus an entry of 3 is saved as 7.
        /// </summary>
        public void Execute(_FILETIME time, Entry entry)
        {
            var tm = Converters.FileTime2DateTime(time);
            var storedItem = GetTable().SingleOrDefault(
                s => s.Time == tm &&
                s.VirusName == GetStringFieldValue(entry, "VirusName") &&
                s.ServerIdentifier == GetStringFieldValue(entry, "ServerIdentifier"));

            if (storedItem == null)
                _storeQuery.Execute(time, entry.Fields);
            else
            {
                storedItem.Count += GetInt64FieldValue(entry, "Count");
                SubmitChanges();
            }
        }

        private static int GetIntFieldValue(Entry entry, string valueName)
        {
            return entry.Fields.IntFields.Single(field => field.Name == valueName).Value;
        }

        private static string GetStringFieldValue(Entry entry, string valueName)
        {
            // Throws when the named field is missing from the entry or appears more than once.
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
        /// The StatsDb created here is passed to every query object this provider returns, so their
        /// changes and any transaction run on one context.
        /// </summary>
        public QueryProvider(IDbConnection connection, ILogger logger, int timeoutSeconds)
        {
            _database = new StatsDb(connection);
            // Zero keeps the context's default command timeout; any other value overrides it.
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
            // Obtaining the store query through the interface gives the update's insert fallback
            // the same context as the update itself.
            get { var provider = (IQueryProvider)this; return new UpdateQuery(_database, provider.StoreQuery); }
        }

        INamedSelectQuery IQueryProvider.CreateNamedSelectQuery(string queryName)
        {
            if (null == queryName)
                throw new ArgumentException("queryName");
            return CreateQuery(queryName);
        }

        /// <summary>
        /// Holds the query name for each discovered class together with its type; it is filled by
        /// LoadQueries during construction and only read afterwards.
        /// </summary>
        readonly Dictionary<string, Type> _queries = new Dictionary<string, Type>();

        /// <summary>
        /// Scans the executing assembly, but only classes in this provider's namespace that
        /// implement INamedSelectQuery are taken. A repeated Name makes Dictionary.Add throw and
        /// fails the constructor.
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

        /// <summary>
        /// An unknown name throws ArgumentException with the name in its message. A known type is
        /// created with the StatsDb and ILogger as constructor arguments, so it must declare a
        /// matching constructor.
        /// </summary>
        INamedSelectQuery CreateQuery(string queryName)
        {
            if (!_queries.ContainsKey(queryName))
            {
                var message = string.Format("Query '{0}' not found.", queryName);
                throw new ArgumentException(message);
            }

            return (INamedSelectQuery)Activator.CreateInstance(_queries[queryName], _database, _logger);
        }

        static string GetQueryName(Type queryType)
        {
            // The property is read with no instance, so each registered class has to expose Name
            // as a static string.
            var propertyInfo = queryType.GetProperty("Name");
            return (string)propertyInfo.GetValue(null, null);
        }

        /// <summary>
        /// At most one transaction is open at a time; Commit or Rollback must clear it before
        /// another can be started.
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

            // A failed Commit triggers a Rollback and the original exception is rethrown. The
            // finally resets Transaction on both paths, so BeginTransaction works again
            // afterwards.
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

            // Transaction is cleared even if Rollback throws, so the provider can begin a new
            // transaction.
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
