/*
 * Upgrades the backup metadata database by filling an SQL script template from resources and
 * handing it to the metadata store versioner. UpgradeDatabaseToCurrentVersion logs a start event,
 * builds the script, then logs success or an error depending on the versioner's boolean result.
 * The script is built by replacing placeholders with the embedded payload schema, the host name
 * and the installation id.
 */
#region Using directives

using System;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Backup.MetadataStore;
using BackupServices.ClientFacade.Properties;

#endregion

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Upgrade backup store database T+R schema to Milestone1 schema.
    /// </summary>
    public class TRtoMP1Upgrader : IBackupVersionUpgrader
    {
        #region Constants

        private const string ServerHostNamePlaceHolder = "__SERVER_HOST_NAME__";
        private const string PayloadSchemaPlaceHolder = "__PAYLOAD_SCHEMA__";
        private const string InstallationIdPlaceHolder = "__INSTALLATION_ID__";

        #endregion

        #region Fields

        private readonly IComponentLogger<BackupLogEventType> _logger;
        private readonly IResourceProvider _resourceProvider;
        private readonly IMetadataStoreVersioner _metadataStoreVersioner;
        private readonly string _hostName;
        /// <summary>
        /// Not null-checked with the others because Guid is a value type; Guid.Empty is accepted.
        /// </summary>
        private readonly Guid _installationIdentifier;

        #endregion

        #region Constructors

        public TRtoMP1Upgrader(
            IComponentLogger<BackupLogEventType> logger,
            IResourceProvider resourceProvider,
            IMetadataStoreVersioner metadataStoreVersioner,
            string hostName,
            Guid installationIdentifier)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { logger, resourceProvider, metadataStoreVersioner, hostName});

            _logger = logger;
            _resourceProvider = resourceProvider;
            _metadataStoreVersioner = metadataStoreVersioner;
            _hostName = hostName;
            _installationIdentifier = installationIdentifier;
        }

        #endregion

        #region IBackupVersionUpgrader Members

        public void UpgradeDatabaseToCurrentVersion()
        {
            _logger.Write(ResourcesStringsResourceProviderHelper.GetString_Backup_DatabaseUpgradingStarted(_resourceProvider), BackupLogEventType.DatabaseUpgradingStarted);

            // A false result is logged as an error rather than thrown, so callers see no exception
            // for a failed upgrade; exceptions from the versioner propagate.
            if (_metadataStoreVersioner.UpgradeToCurrentVersion(GetUpgradeSqlScript()))
            {
                _logger.Write(
                ResourcesStringsResourceProviderHelper.GetString_Backup_DatabaseWasSuccessfullyUpgraded(_resourceProvider), BackupLogEventType.DatabaseWasSuccessfullyUpgraded);
            }
            else
            {
                _logger.WriteError(ResourcesStringsResourceProviderHelper.GetString_Backup_DatabaseCannotBeUpgraded(_resourceProvider));
            }
        }

        #endregion

        private string GetUpgradeSqlScript()
        {
            string sqlScriptTemplate = BackupSetupResources.UpgradeTRtoMp1;

            string payloadSchemaXml = BackupSetupResources.PayloadSchema;

            // The schema and host name are escaped for SQL string literals, while the installation
            // id goes in D format, hex digits and hyphens only; Replace substitutes every
            // occurrence of each placeholder.
            string upgradeScript = sqlScriptTemplate
                .Replace(PayloadSchemaPlaceHolder, SqlServerDatabaseUtilities.EscapeString(payloadSchemaXml))
                .Replace(ServerHostNamePlaceHolder, SqlServerDatabaseUtilities.EscapeString(_hostName))
                .Replace(InstallationIdPlaceHolder, _installationIdentifier.ToString("D"));

            return upgradeScript;
        }
    }
}
