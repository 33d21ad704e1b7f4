/*
 * Adapts a database connection factory to IDbConnectionProvider and hands out connections that are
 * already open.
 */
#region Using Directives

using System.Data;
using System.Data.Common;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Statistics.Dal;

#endregion

namespace Statistics
{
    public class DatabaseConnectionFactoryAdapter : IDbConnectionProvider
    {
        private readonly IDatabaseConnectionFactory _adaptedDatabaseConnectionFactory;

        public DatabaseConnectionFactoryAdapter(IDatabaseConnectionFactory adaptedDatabaseConnectionFactory)
        {
            AdvancedGuard.CheckValuesNotNull(new { adaptedDatabaseConnectionFactory });
            _adaptedDatabaseConnectionFactory = adaptedDatabaseConnectionFactory;
        }

        #region IDbConnectionProvider Members

        /// <summary>
        /// Each call creates a new connection and the adapter keeps no reference to it, so the
        /// caller owns it. Only a Closed connection is opened; a connection in any other state is
        /// returned as it is.
        /// </summary>
        public IDbConnection GetOpenedConnection()
        {
            var connection = _adaptedDatabaseConnectionFactory.CreateDbConnection();
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            return connection;
        }

        #endregion
    }
}
