/*
 * Extension helpers for running SQL over DbConnection and DbCommand. Commands are built with
 * parameters and a default timeout, and the connection is opened on demand. They are then executed
 * for row counts, scalars, single rows or lazily enumerated rows. Scripts are split into batches
 * at lines holding only GO and run one batch at a time. The transaction helpers wrap a delegate in
 * a TransactionScope that joins any ambient transaction and completes only when the delegate
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Transactions;
using Enterprise.Resources.Strings;

namespace Enterprise.Common.DatabaseAccess
{
    public static class DatabaseUtilities
    {
        public static void CheckDatabaseConnectability(this IDatabaseConnectionFactory connectionFactory, Action onSuccessfulConnection,
                                                       Action<DbException> onFailedConnection)
        {
            AdvancedGuard.CheckValuesNotNull(connectionFactory, onSuccessfulConnection, onFailedConnection);

            try
            {
                // The ThreadConnection constructor opens the connection, so reaching the success
                // callback means a connection was made. A DbException thrown by that callback is
                // also routed to onFailedConnection.
                using (new ThreadConnection(connectionFactory))
                {
                    onSuccessfulConnection();
                }
            }
            catch (DbException exception)
            {
                onFailedConnection(exception);
            }
        }

        public static int ExecuteNonQuery(this DbConnection connection, string commandText)
        {
            return ExecuteNonQuery(connection, commandText, new Dictionary<string, object>());
        }

        public static int ExecuteNonQuery(this DbConnection connection, string commandText, IDictionary<string, object> commandParameters)
        {
            using (DbCommand command = CreateCommand(connection, commandText, commandParameters))
            {
                // Returns the provider's affected-row count; for SQL Server, statements other than
                // INSERT, UPDATE and DELETE give -1.
                return command.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(this DbConnection connection, string commandText, IDictionary<string, object> commandParameters)
        {
            // A null or DBNull result is treated as an error and throws an exception that includes
            // the command text.
            return DefaultableExecuteScalar<object>(connection, commandText, commandParameters,
                                            () => { throw new InvariantViolationException("null is not a valid result for: " + commandText); });
        }

        public static T ExecuteScalar<T>(this DbConnection connection, string commandText)
        {
            return ExecuteScalar<T>(connection, commandText, new Dictionary<string, object>());
        }

        public static T ExecuteScalar<T>(this DbConnection connection, string commandText, IDictionary<string, object> commandParameters)
        {
            // Convert.ChangeType converts rather than unboxes, so a bigint result, for example,
            // can be read as int.
            return (T) Convert.ChangeType(ExecuteScalar(connection, commandText, commandParameters), typeof (T));
        }

        public static TResult DefaultableExecuteScalar<TResult>(this DbConnection connection, string commandText,
                                                                IDictionary<string, object> commandParameters,
                                                                Func<TResult> getDefaultValue)
        {
            AdvancedGuard.CheckValuesNotNull(getDefaultValue);

            using (DbCommand command = CreateCommand(connection, commandText, commandParameters))
            {
                object result = command.ExecuteScalar();
                // The result is cast, not converted, so TResult must match the type the provider
                // returns. For example, 'select 1' returns Int32, so int works but long would
                // throw.
                return result != null && !(result is DBNull)
                           ? (TResult) result
                           : getDefaultValue();
            }
        }

        public static TResult DefaultableExecuteScalar<TResult>(this DbConnection connection, string commandText, Func<TResult> getDefaultValue)
        {
            // The default is boxed so that the object overload can be reused, and the result is
            // then cast back.
            return (TResult) DefaultableExecuteScalar(connection, commandText, new Dictionary<string, object>(), () => (object) getDefaultValue());
        }

        /// <summary>
        /// This is an iterator: the guard, the command execution and the reads all run only when
        /// enumeration starts. The reader is disposed when enumeration ends or the enumerator is
        /// disposed.
        /// </summary>
        public static IEnumerable<T> ExecuteReaderEnum<T>(this DbCommand command, Func<DbDataReader, T> resultExtractFunc)
        {
            AdvancedGuard.CheckValuesNotNull(command, resultExtractFunc);
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    yield return resultExtractFunc(reader);
                }
            }
        }

        /// <summary>
        /// Creating the command, and opening a closed connection, are also deferred until
        /// enumeration starts.
        /// </summary>
        public static IEnumerable<T> ExecuteReaderEnum<T>(this DbConnection connection, string sql, IDictionary<string, object> parameters, Func<DbDataReader, T> resultExtractFunc)
        {
            AdvancedGuard.CheckValuesNotNull(resultExtractFunc);
            // Iterator as well: the command is disposed only when the enumeration ends or is
            // disposed.
            using (DbCommand command = CreateCommand(connection, sql, parameters))
            {
                foreach (T item in command.ExecuteReaderEnum(resultExtractFunc))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// The returned reader belongs to the caller, who must dispose it.
        /// </summary>
        public static DbDataReader ExecuteReader(this DbConnection connection, string sql, IDictionary<string, object> parameters)
        {
            using (DbCommand command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteReader();
            }
        }

        public static T ExecuteReader<T>(this DbConnection connection, string sql, IDictionary<string, object> parameters, Func<DbDataReader, T> resultExtractFunc)
        {
            AdvancedGuard.CheckValuesNotNull(resultExtractFunc);
            using (DbCommand command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteReader(resultExtractFunc);
            }
        }

        public static T ExecuteReader<T>(this DbCommand command, Func<DbDataReader, T> resultExtractFunc)
        {
            AdvancedGuard.CheckValuesNotNull(command, resultExtractFunc);
            using (DbDataReader reader = command.ExecuteReader())
            {
                // Only the first row is passed to the extractor; if there are no rows the result
                // is default(T).
                return reader.Read()
                           ? resultExtractFunc(reader)
                           : default(T);
            }
        }

        public static DbCommand CreateCommand(DbConnection connection, string commandText)
        {
            return CreateCommand(connection, commandText, new Dictionary<string, object>());
        }

        public static DbCommand AddParameter(this DbCommand command, string parameterName, object parameterValue)
        {
            AdvancedGuard.CheckValuesNotNull(command, parameterName);

            // ADO.NET represents SQL NULL with DBNull.Value, so a null value is replaced with it
            // before binding.
            if (parameterValue == null)
            {
                parameterValue = DBNull.Value;
            }

            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = parameterValue;
            command.Parameters.Add(parameter);
            // The command is returned so that AddParameter calls can be chained.
            return command;
        }

        public static DbCommand CreateCommand(this DbConnection connection, string commandText, IDictionary<string, object> commandParameters)
        {
            // One day is 86400 seconds.
            return CreateCommand(connection, commandText, commandParameters, (int) DatabaseAccessConstants.DefaultTimeout.TotalSeconds);
        }

        public static DbCommand CreateCommand(this DbConnection connection, string commandText, IDictionary<string, object> commandParameters, int commandTimeout)
        {
            AdvancedGuard.CheckValuesNotNull(connection, commandParameters);
            Guard.CheckNotEmpty(commandText, "commandText");

            // Opening here lets callers pass a closed connection; a connection that is already
            // open is left as it is.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            DbCommand command = connection.CreateCommand();
            command.CommandTimeout = commandTimeout;
            command.CommandText = commandText;
            // CommandType.Text means the text is sent as SQL, not as the name of a stored
            // procedure.
            command.CommandType = CommandType.Text;
            if (commandParameters != null)
            {
                foreach (KeyValuePair<string, object> item in commandParameters)
                {
                    AddParameter(command, item.Key, item.Value);
                }
            }
            return command;
        }

        public static void ExecuteSqlScript(this DbConnection connection, string sqlScript)
        {
            AdvancedGuard.CheckValuesNotNull(connection, sqlScript);

            // Batches run in order, and an exception from one batch stops the rest.
            foreach (string item in SplitSqlScript(sqlScript))
            {
                using (DbCommand command = CreateCommand(connection, item))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public static IEnumerable<string> SplitSqlScript(string sqlScript)
        {
            // Because this is an iterator, this check runs only when enumeration begins.
            Guard.CheckNotEmpty(sqlScript, "sqlScript");

            // The pattern matches "GO" only on a line of its own, and also consumes the whitespace
            // around it.
            MatchCollection matches = ScriptPattern.Matches(sqlScript);
            // A script with no GO line is returned whole as a single batch.
            if (matches.Count == 0)
            {
                yield return sqlScript;
            }
            else
            {
                int previouseIndex = 0;
                // Example: for the script A, newline, GO, newline, B there is one match covering
                // the GO line and the newlines around it, so A is yielded and then B.
                foreach (Match match in matches)
                {
                    yield return sqlScript.Substring(previouseIndex, match.Index - previouseIndex);
                    previouseIndex = match.Index + match.Length;
                }

                string lastBatch = sqlScript.Substring(previouseIndex);
                // Only the trailing piece is dropped when it is blank, so a script ending in GO
                // does not produce an empty last batch.
                if (!string.IsNullOrWhiteSpace(lastBatch))
                {
                    yield return lastBatch;
                }
            }
        }

        public static void ExecuteInTransactionScope(System.Transactions.IsolationLevel isolationLevel, Action actionToExecute)
        {
            // Returns a dummy 0 so that the Func overload does the actual work.
            ExecuteInTransactionScope(isolationLevel, () =>
                                                          {
                                                              actionToExecute();
                                                              return 0;
                                                          });
        }

        public static TResult ExecuteInTransactionScope<TResult>(System.Transactions.IsolationLevel isolationLevel, TimeSpan transactionTimeout, Func<TResult> funcToExecute)
        {
            AdvancedGuard.CheckValuesNotNull(funcToExecute);

            // IsolationLevel here is the System.Transactions enum, not System.Data.IsolationLevel.
            var options = new TransactionOptions
                              {
                                  IsolationLevel = isolationLevel,
                                  Timeout = transactionTimeout,
                              };
            // Required joins an ambient transaction if one exists; in that case the outermost
            // scope decides whether anything commits.
            using (var scope = new TransactionScope(TransactionScopeOption.Required, options))
            {
                TResult result = funcToExecute();
                // Reached only if the delegate returns normally. An exception leaves the scope
                // uncompleted, so disposing the scope rolls the transaction back.
                scope.Complete();

                return result;
            }
        }

        public static TResult ExecuteInTransactionScope<TResult>(System.Transactions.IsolationLevel isolationLevel, Func<TResult> funcToExecute)
        {
            return ExecuteInTransactionScope(isolationLevel, DatabaseAccessConstants.DefaultTimeout, funcToExecute);
        }

        /// <summary>
        /// Multiline makes ^ and $ match at line boundaries. Matching is case-sensitive, so only
        /// uppercase GO splits a script, and a line such as GO 5 does not.
        /// </summary>
        private static readonly Regex ScriptPattern = new Regex(@"\s*^\s*GO\s*$\s*", RegexOptions.Multiline);
    }
}
