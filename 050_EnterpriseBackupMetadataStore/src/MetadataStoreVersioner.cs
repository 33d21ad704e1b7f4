using System;
using System.Data.Common;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// This is an implementation of <see cref="IMetadataStoreVersioner"/> interface.
    /// 
    /// This is a service class, which is to be used by all classes from 
    /// <see cref="Enterprise.Backup.MetadataStore"/> that need to check the version of
    /// the metadata database structure and determine if the current <see cref="MetadataStore"/>
    /// can work with the structure.
    /// 
    /// This component can also be used by the Database Maintenance Utility when the utility checks
    /// if it can install the metadata database or if it should use a different utility to upgrade 
    /// to install/upgrade the metadata database. 
    /// </summary>
    public sealed class MetadataStoreVersioner : IMetadataStoreVersioner
    {
        /// <summary>
        /// These names must match the schema objects in the dbo schema.
        /// </summary>
        private const string MetadataTableName = "Metadata";
        private const string MetadataVersionTableName = "MetadataVersion";
        private const string VersionNameColumnName = "VersionName";
        private const string MajorNumberColumnName = "MajorNumber";

        private readonly IDatabaseConnectionFactory _connectionFactory;

        /// <summary>
        /// Every ThreadConnection gets this same connection instance, so its lifetime belongs to
        /// the caller.
        /// </summary>
        public MetadataStoreVersioner(DbConnection connection, MetadataStoreVersion expectedVersion)
            : this(new TrivialDatabaseConnectionFactory(connection), expectedVersion)
        {
            
        }

        public MetadataStoreVersioner(IDatabaseConnectionFactory connectionFactory, MetadataStoreVersion expectedVersion)
            : this(expectedVersion, connectionFactory)
        {
            
        }

        /// <summary>
        /// The argument order differs from the public overload only to keep the signatures
        /// distinct; the database is queried right away.
        /// </summary>
        internal MetadataStoreVersioner(
            MetadataStoreVersion expectedVersion, 
            IDatabaseConnectionFactory connectionFactory)
        {
            AdvancedGuard.CheckValuesNotNull(connectionFactory);

            _connectionFactory = connectionFactory;
            // The result is cached at construction; later schema changes are seen only through
            // UpgradeToCurrentVersion.
            CanWorkWithCurrentVersion = DetermineIfCurrentVersionIsCompatible(expectedVersion);
        }

        /// <summary>
        /// Indicates whether the <see cref="MetadataStore"/> can work with current version 
        /// of the metadata database. Returns false in the case if the metadata database needs 
        /// to be upgraded and true otherwise.
        /// </summary>
        public bool CanWorkWithCurrentVersion { get; private set; }

        /// <summary>
        /// <see cref="IMetadataStoreVersioner"/> implementation.
        /// </summary>
        /// <param name="upgradeScriptSteps">Upgrade script steps.</param>
        public bool UpgradeToCurrentVersion(string upgradeScriptSteps)
        {
            AdvancedGuard.CheckValuesNotNull(upgradeScriptSteps);

            // With no Metadata table there is nothing to upgrade, and the script is skipped; the
            // method still returns true.
            using (var threadConnection = new ThreadConnection(_connectionFactory))
            {
                if (!SqlServerDatabaseUtilities.TableExists(threadConnection.Connection, MetadataTableName))
                {
                    // Metadata table does not exists, this means, that there is no database.
                    // In this case we do not evaluate the upgrade script. 
                    return true;
                }

                // A failing script throws before the flag below is set, so
                // CanWorkWithCurrentVersion stays unchanged.
                DatabaseUtilities.ExecuteSqlScript(
                        threadConnection.Connection,
                        upgradeScriptSteps);

            }
            
            // The flag is set without checking the version again after the upgrade.
            CanWorkWithCurrentVersion = true;
            return true;
        }

        /// <summary>
        /// A missing Metadata table counts as compatible, because a fresh database can be created.
        /// If Metadata exists but MetadataVersion does not, the result is false.
        /// </summary>
        private bool DetermineIfCurrentVersionIsCompatible(MetadataStoreVersion expectedVersion)
        {
            using (var threadConnection = new ThreadConnection(_connectionFactory))
            {
                var connection = threadConnection.Connection;

                return
                    // either metadata table does not exists
                    !SqlServerDatabaseUtilities.TableExists(connection, MetadataTableName)

                    // either metadata table exists and metadata version table exists, in this case version number should match
                    ||
                    (SqlServerDatabaseUtilities.TableExists(connection, MetadataVersionTableName) &&
                     expectedVersion == GetMetadataStoreVersion(connection));
            }
        }

        /// <summary>
        /// A single row is expected; comparison then depends only on MajorNumber.
        /// </summary>
        private static MetadataStoreVersion GetMetadataStoreVersion(DbConnection dbConnection)
        {
            var sqlStatement =
                string.Format(
                    "select {0}, {1} from dbo.{2}",
                    VersionNameColumnName,
                    MajorNumberColumnName,
                    MetadataVersionTableName);

            return 
                DatabaseUtilities.ExecuteReader(
                    dbConnection, 
                    sqlStatement, 
                    new System.Collections.Generic.Dictionary<string, object>(),
                    reader => new MetadataStoreVersion(Convert.ToString(reader[VersionNameColumnName]), Convert.ToUInt32(reader[MajorNumberColumnName])));
        }

        /// <summary>
        /// Adapts one supplied connection to the factory interface by always handing back that same
        /// instance.
        /// </summary>
        private sealed class TrivialDatabaseConnectionFactory : IDatabaseConnectionFactory
        {
            private readonly DbConnection _connection;

            public TrivialDatabaseConnectionFactory(DbConnection connection)
            {
                _connection = connection;
            }

            public string ConnectionString
            {
                get { return _connection.ConnectionString; }
            }

            public DbConnection CreateDbConnection()
            {
                return _connection;
            }
        }
    }
}
