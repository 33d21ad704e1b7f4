/*
 * Inserts a metadata record into dbo.Metadata and announces it. The shared work is done by the
 * base SqlServerMetadataOperator, which receives the schema description, connection factory and
 * payload schema set. This class supplies only two pieces to PerformOperation: a builder for the
 * INSERT text from the parameter values handed to it, and a callback that runs on the connection
 * after the insert.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode
{
    internal sealed class SqlServerMetadataInserter : SqlServerMetadataOperator, IMetadataInserter
    {
        private readonly IMetadataStoreEventGenerator _eventGenerator;

        public SqlServerMetadataInserter(IDatabaseConnectionFactory databaseConnectionFactory, DatabaseSchemaDescription databaseSchemaDescription, XmlSchemaSet payloadSchemaSet, IMetadataStoreEventGenerator eventGenerator)
            : base(databaseSchemaDescription, databaseConnectionFactory, payloadSchemaSet)
        {
            AdvancedGuard.CheckValuesNotNull(new {eventGenerator});
            _eventGenerator = eventGenerator;
        }

        #region IMetadataInserter Members

        public void InsertMetadata(Metadata metadata)
        {
            PerformOperation(metadata,
                             GenerateInsertQueryText,
                             databaseConnection =>
                                 {
                                     // Reads back the identity produced by the insert on the
                                     // connection the callback receives and stores it on the
                                     // metadata object before subscribers are notified, so
                                     // handlers see the new identifier.
                                     metadata.MetadataId =
                                         DatabaseUtilities.ExecuteScalar<int>(databaseConnection.Connection,
                                                                              "SELECT @@IDENTITY");
                                     _eventGenerator.OnMetadataInserted(metadata);
                                 }
                );
        }

        private static string GenerateInsertQueryText(
            IEnumerable<ParameterValue> insertingValues)
        {
            return string.Format(
                @"INSERT INTO [dbo].[Metadata] (RawXml, {0}) VALUES(@p_RawXml, {1})",
                insertingValues.Select(insertingValue => insertingValue.FieldName).JoinToString(","),
                insertingValues.Select(insertingValue => insertingValue.ParameterName).JoinToString(","));
        }

        #endregion
    }
}
