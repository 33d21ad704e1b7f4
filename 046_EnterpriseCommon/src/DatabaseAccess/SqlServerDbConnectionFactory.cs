/*
 * Produces SQL Server connections from a stored connection string. The string is either given
 * directly or built from a server name and a database name using Windows integrated security,
 * optionally with a connection timeout in seconds.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace Enterprise.Common.DatabaseAccess
{
    public sealed class SqlServerDbConnectionFactory : IDatabaseConnectionFactory
    {
        public SqlServerDbConnectionFactory(string connectionString)
        {
            // Only null is rejected here; the content of the string is not checked until a
            // connection opens.
            ConnectionString = Guard.GetNotNull(connectionString, "connectionString");
        }

        public SqlServerDbConnectionFactory(string sqlServerName, string databaseName)
            : this(MakeConnectionString(sqlServerName, databaseName))
        {
        }

        public SqlServerDbConnectionFactory(string sqlServerName, string databaseName, int connectionTimeoutInSeconds)
            : this(MakeConnectionString(sqlServerName, databaseName, connectionTimeoutInSeconds))
        {
        }

        public string ConnectionString { get; private set; }

        public DbConnection CreateDbConnection()
        {
            // Each call returns a new, unopened SqlConnection that the caller owns and must
            // dispose.
            return new SqlConnection(ConnectionString);
        }

        public static SqlServerDbConnectionFactory CreateForServer(string sqlServerName)
        {
            Guard.CheckNotEmpty(sqlServerName, "sqlServerName");
            // No Initial Catalog is set, so the connection opens in the login's default database,
            // which suits server-level commands such as CREATE DATABASE.
            return new SqlServerDbConnectionFactory(string.Format("Data Source={0};Integrated Security=SSPI;", sqlServerName));
        }

        private static string MakeConnectionString(string sqlServerName, string databaseName)
        {
            Guard.CheckNotEmpty(sqlServerName, "sqlServerName");
            Guard.CheckNotEmpty(databaseName, "databaseName");

            return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;", sqlServerName, databaseName);
        }

        private static string MakeConnectionString(string sqlServerName, string databaseName, int connectionTimeoutInSeconds)
        {
            Guard.CheckNotEmpty(sqlServerName, "sqlServerName");
            Guard.CheckNotEmpty(databaseName, "databaseName");

            // The timeout is appended to the string built by the two-argument overload.
            return string.Format("{0};Connection Timeout={1};", MakeConnectionString(sqlServerName, databaseName), connectionTimeoutInSeconds);
        }
    }
}
