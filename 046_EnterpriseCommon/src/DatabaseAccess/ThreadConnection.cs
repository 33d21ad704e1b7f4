/*
 * Shares one open connection per thread among nested users. Each instance created on a thread
 * increments a thread-static count and reuses that thread's connection. Only the disposal that
 * brings the count down from 1 actually disposes the connection. For example, an outer and an
 * inner using block raise the count to 2; the inner disposal lowers it to 1, and the outer
 * disposal closes the connection. Before each entry the shared state is checked, and a stray or
 * broken connection is discarded with an InvariantViolationException.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Enterprise.Common.DatabaseAccess
{
    public sealed class ThreadConnection : IThreadConnection
    {
        /// <summary>
        /// ThreadStatic gives each thread its own connection and count, so an instance must be
        /// created and disposed on the same thread.
        /// </summary>
        [ThreadStatic]
        private static DbConnection _connection;

        [ThreadStatic]
        private static int _entriesCount;

        public ThreadConnection(IDatabaseConnectionFactory connectionFactory)
        {
            AdvancedGuard.CheckValuesNotNull(connectionFactory);

            CheckAndFixThreadConnectionInvariant();
            if (_connection == null)
            {
                _connection = CreateOpenedConnection(connectionFactory);
            }
            _entriesCount++;
        }

        public DbConnection Connection
        {
            get
            {
                // A connection that was closed elsewhere is reopened rather than handed out
                // closed.
                if (_connection.State == ConnectionState.Closed)
                {
                    _connection.Open();
                }
                return _connection;
            }
        }

        public void Dispose()
        {
            if (_entriesCount > 1)
            {
                _entriesCount--;
            }
            else
            {
                try
                {
                    if (_connection != null)
                    {
                        _connection.Dispose();
                    }
                }
                finally
                {
                    _connection = null;
                    _entriesCount = 0;
                }
            }
        }

        private static void CheckAndFixThreadConnectionInvariant()
        {
            bool isValidInvariant = true;
            string fault = string.Empty;

            DbConnection connection = _connection;
            if (_entriesCount == 0 && connection != null)
            {
                isValidInvariant = false;
                fault = "Invalig thread connection state. Thread has a connection while it should not.";
            }

            if (connection != null)
            {
                if (connection.State == ConnectionState.Broken)
                {
                    isValidInvariant = false;
                    fault = "Invalig thread connection state. Thread has connection in invalid state " + connection.State;
                }
            }

            if (isValidInvariant)
            {
                return;
            }

            // The state is reset before disposing and throwing, so the next construction on this
            // thread starts clean.
            _connection = null;
            _entriesCount = 0;
            if (connection != null)
            {
                connection.Dispose();
            }
            throw new InvariantViolationException(fault);
        }

        private static DbConnection CreateOpenedConnection(IDatabaseConnectionFactory connectionFactory)
        {
            DbConnection connection = connectionFactory.CreateDbConnection();
            AdvancedGuard.CheckValuesNotNull(connection);

            if (connection.State == ConnectionState.Closed)
            {
                try
                {
                    connection.Open();
                }
                catch
                {
                    // Disposing on failure and rethrowing keeps the failed connection out of the
                    // thread-static field, and the count is not incremented.
                    connection.Dispose();
                    throw;
                }
            }

            return connection;
        }
    }
}
