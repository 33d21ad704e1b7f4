/*
 * Runs one setup SQL script against the database. The constructor passes the connection factory
 * and the script through Guard.GetNotNull before storing them. Install opens a ThreadConnection
 * from the factory, executes the whole script on it, and disposes the connection afterwards, even
 * when the script throws.
 */
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.DatabaseInstallation
{
    internal sealed class DatabaseInstaller : IDatabaseInstaller
    {
        private readonly IDatabaseConnectionFactory _connectionFactory;
        private readonly string _setupScript;

        public DatabaseInstaller(IDatabaseConnectionFactory connectionFactory, string setupScript)
        {
            _connectionFactory = Guard.GetNotNull(connectionFactory, "connectionFactory");
            _setupScript = Guard.GetNotNull(setupScript, "setupScript");
        }

        #region IDatabaseInstaller Members

        public void Install()
        {
            using (var connection = new ThreadConnection(_connectionFactory))
            {
                connection.Connection.ExecuteSqlScript(_setupScript);
            }
        }
        #endregion
    }
}
