/*
 * Deletes rows from dbo.Metadata, either one row by its identifier or every row belonging to an
 * installation. Each call opens its own ThreadConnection and runs a DELETE in which the column
 * name comes from MetadataColumnNames and the value is passed as a command parameter. Only the
 * single-row deletion notifies subscribers through the injected event generator, and the bulk
 * deletion raises no event at all.
 */
using System;
using System.Collections.Generic;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode
{
    internal sealed class SqlServerMetadataCleaner : IMetadataCleaner
    {
        private readonly IDatabaseConnectionFactory _databaseConnectionFactory;
        private readonly IMetadataStoreEventGenerator _metadataStoreEventGenerator;

        public SqlServerMetadataCleaner(IDatabaseConnectionFactory databaseConnectionFactory, IMetadataStoreEventGenerator metadataStoreEventGenerator)
        {
            _databaseConnectionFactory = Guard.GetNotNull(databaseConnectionFactory, "databaseConnectionFactory");
            _metadataStoreEventGenerator = Guard.GetNotNull(metadataStoreEventGenerator, "metadataStoreEventGenerator");
        }

        #region IMetadataCleaner Members

        public void DeleteMetadata(int metadataId)
        {
            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {
                // The deleting notification is raised before the DELETE runs, so handlers can
                // still read the row; if this call throws, the DELETE is never executed.
                _metadataStoreEventGenerator.OnMetadataDeleting(metadataId);
                DatabaseUtilities.ExecuteNonQuery(
                    connection.Connection,
                    String.Format("DELETE FROM dbo.Metadata WHERE {0} = @p_MetadataId", MetadataColumnNames.MetadataId),
                    new Dictionary<string, object> {{"@p_MetadataId", metadataId}});
            }
        }

        /// <summary>
        /// Removes every metadata row whose installation column equals installationId without
        /// raising any event; a Guid that matches no rows deletes nothing.
        /// </summary>
        public void QuietlyDeleteAllMetadataFromInstance(Guid installationId)
        {
            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {
                DatabaseUtilities.ExecuteNonQuery(
                    connection.Connection,
                    String.Format("DELETE FROM dbo.Metadata WHERE {0} = @p_InstallationId", MetadataColumnNames.InstallationId),
                    new Dictionary<string, object> { { "@p_InstallationId", installationId } });
            }
        }

        #endregion
    }
}
