/*
 * Wraps an IDatabaseConnectionFactory as an IDbConnectionProvider that hands out connections ready
 * for use.
 */
using System.Data;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common;
using Statistics.Dal;

namespace Enterprise.Statistics
{
    public class DatabaseConnectionFactoryAdapter : IDbConnectionProvider
    {
        private readonly IDatabaseConnectionFactory _adaptedDatabaseConnectionFactory;

        public DatabaseConnectionFactoryAdapter(IDatabaseConnectionFactory adaptedDatabaseConnectionFactory)
        {
            AdvancedGuard.CheckValuesNotNull(() => adaptedDatabaseConnectionFactory);

            _adaptedDatabaseConnectionFactory = adaptedDatabaseConnectionFactory;
        }

        public IDbConnection GetOpenedConnection()
        {
            var connection = _adaptedDatabaseConnectionFactory.CreateDbConnection();

            // A Closed or Broken connection is opened; any other state is returned unchanged. No
            // reference is kept, so disposing the connection is up to the caller.
            if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
            {
                connection.Open();
            }

            return connection;
        }
    }
}
