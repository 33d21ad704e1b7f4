using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;
using Enterprise.Backup.MetadataStore.Internal.Helpers;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.DataValidationFramework;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode
{
    /// <summary>
    /// Performs updating operation onto sql server database.
    /// </summary>
    internal abstract class SqlServerMetadataOperator
    {
        /// <summary>
        /// Parameter value.
        /// </summary>
        protected class ParameterValue
        {
            /// <summary>
            /// Field name.
            /// </summary>
            public string FieldName { get; set; }

            /// <summary>
            /// Field value.
            /// </summary>
            public object Value { get; set; }

            /// <summary>
            /// Parameter name.
            /// </summary>
            public string ParameterName { get; set; }
        }

        private readonly DatabaseSchemaDescription _databaseSchemaDescription;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="databaseSchemaDescription">Database table description.</param>
        /// <param name="databaseConnectionFactory">Database connection factory.</param>
        /// <exception cref="ArgumentException">When at least one of the arguments was NULL.</exception>
        /// <param name="payloadSchemaSet">Payload schema set that is used to extract indexed values</param>
        /// <exception cref="ArgumentNullException">When at least one of the parameters is null.</exception>
        protected SqlServerMetadataOperator(DatabaseSchemaDescription databaseSchemaDescription, 
            IDatabaseConnectionFactory databaseConnectionFactory,
            XmlSchemaSet payloadSchemaSet)
        {
            AdvancedGuard.CheckValuesNotNull(new {databaseSchemaDescription, databaseConnectionFactory, payloadSchemaSet});

            _databaseSchemaDescription = databaseSchemaDescription;

            DatabaseConnectionFactory = databaseConnectionFactory;
            PayloadSchemaSet = payloadSchemaSet;
        }

        /// <summary>
        /// Database connection factory.
        /// </summary>
        protected IDatabaseConnectionFactory DatabaseConnectionFactory { get; private set; }

        /// <summary>
        /// Payload schema set that is used to extract indexed values
        /// </summary>
        protected XmlSchemaSet PayloadSchemaSet { get; private set; }

        /// <summary>
        /// By using indexed fields extracts SQL parameters and their values.
        /// { parameter name - value }
        /// </summary>
        protected IEnumerable<ParameterValue> GetIndexedFieldsValues(XpathEvaluator xpathEvaluator)
        {
            return _databaseSchemaDescription.IndexedFields.Select(
                field => new ParameterValue
                             {
                                 FieldName = field.Name,
                                 ParameterName = "@p_" + field.Name,
                                 Value = ExtractFieldValue(field, xpathEvaluator),
                             }).ToArray();
        }

        /// <summary>
        /// Extracts indexed field value from the stored record payload.
        /// </summary>
        private static object ExtractFieldValue(IndexedField field, XpathEvaluator xpathEvaluator)
        {
            object value = xpathEvaluator.EvaluateXpath(field.XPathSelectQuery);
            
            var stringValue = value as string;
            if (stringValue != null && field.MaxLength > 0)
            {
                return stringValue.Length <= field.MaxLength
                           ? value
                           : stringValue.Substring(0, field.MaxLength);
            }

            if (value is DateTime)
            {
                //Always convert to UTC time
                return ((DateTime)value).ToUniversalTime();
            }

            return value;
        }

        /// <summary>
        /// Performs a database operation for a metadata record.
        /// </summary>
        /// <param name="metadata">DB operator argument.</param>
        /// <param name="getSqlRequest">A delegate that returns the SQL query to execute to perform a specific operation.</param>
        /// <param name="postOperationStep">A step that is performed after the DB operation is completed.</param>
        protected void PerformOperation(Metadata metadata, Func<IEnumerable<ParameterValue>, string> getSqlRequest, Action<IThreadConnection> postOperationStep)
        {
            AdvancedGuard.CheckValuesNotNull(new { metadata, getSqlRequest, postOperationStep});

            using (var threadConnection = new ThreadConnection(DatabaseConnectionFactory))
            {
                var evaluator = new XpathEvaluator(metadata.Xml, PayloadSchemaSet);
                
                var indexedFieldValues = GetIndexedFieldsValues(evaluator);
                string query = getSqlRequest.Invoke(indexedFieldValues);

                using (var databaseCommand = DatabaseUtilities.CreateCommand(threadConnection.Connection, query,
                                                                             indexedFieldValues.ToDictionary(
                                                                                 value => value.ParameterName,
                                                                                 value => value.Value)))
                {
                    DatabaseUtilities.AddParameter(databaseCommand, "@p_RawXml", metadata.Xml);
                    DatabaseUtilities.AddParameter(databaseCommand, "@p_Id", metadata.MetadataId);

                    databaseCommand.ExecuteNonQuery();
                }

                postOperationStep(threadConnection);
            }
        }
    }
}
