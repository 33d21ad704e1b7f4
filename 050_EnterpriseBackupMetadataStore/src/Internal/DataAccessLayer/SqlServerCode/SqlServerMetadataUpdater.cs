using System;
using System.Linq;
using System.Xml.Schema;
using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.DataValidationFramework;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode
{
    /// <summary>
    /// Performs metadata updating. 
    /// </summary>
    internal sealed class SqlServerMetadataUpdater : SqlServerMetadataOperator, IMetadataUpdater
    {
        private readonly IMetadataProvider _metadataProvider;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="metadataProvider">Metadate provider.</param>
        /// <param name="databaseConnectionFactory">Database connection factory.</param>
        /// <param name="databaseSchemaDescription">Database schema.</param>
        /// <param name="payloadSchemaSet">Payload schema set that is used to extract indexed values</param>
        /// <exception cref="ArgumentException">When at least one of the arguments was not initialized.</exception>
        public SqlServerMetadataUpdater(IMetadataProvider metadataProvider,
                                        IDatabaseConnectionFactory databaseConnectionFactory,
                                        DatabaseSchemaDescription databaseSchemaDescription,
                                        XmlSchemaSet payloadSchemaSet)
            : base(databaseSchemaDescription, databaseConnectionFactory, payloadSchemaSet)
        {
            AdvancedGuard.CheckValuesNotNull(new { metadataProvider });

            _metadataProvider = metadataProvider;
        }

        /// <summary>
        /// Updates metadata with updated payload.
        /// </summary>
        /// <param name="metadataId">ID of a metadata to update.</param>
        /// <param name="updateMetadata">Update operation.</param>
        /// <exception cref="ArgumentNullException">When "updateMetadata" was NULL.</exception>
        /// <exception cref="MetadataNotFoundException">When a metadata wasn't found.</exception>
        public void UpdateMetadata(int metadataId, Action<Metadata> updateMetadata)
        {
            AdvancedGuard.CheckValuesNotNull(new { updateMetadata });

            var metadata = Guard.GetNotNull(_metadataProvider.GetMetadataById(metadataId),
                                            () =>
                                                    new MetadataNotFoundException("Can't find metadata with Id " +
                                                    metadataId));

            updateMetadata(metadata);

            UpdateDatabaseRecord(metadata);
        }

        private void UpdateDatabaseRecord(Metadata metadata)
        {
            PerformOperation(metadata, GetUpdateQueryText, Actions.DoNothing);
        }

        private static string GetUpdateQueryText(System.Collections.Generic.IEnumerable<ParameterValue> insertingValues)
        {
            return string.Format("UPDATE [dbo].[Metadata] SET RawXml = @p_RawXml, {0} WHERE MetadataId = @p_Id",
                                 insertingValues.Select(
                                     insertingValue =>
                                     string.Format("{0} = {1}", insertingValue.FieldName, insertingValue.ParameterName)).
                                     JoinToString(","));
        }
    }
}
