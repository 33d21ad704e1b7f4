using System.Xml;
using Enterprise.Common;

namespace Enterprise.Statistics
{
    /// <summary>
    /// Surrogate schema provider, that reads metadata schema and requests schema from a file.
    /// </summary>
    public sealed class StatisticsSchemaProviderFromFile : IStatisticsSchemaProvider
    {
        /// <summary>
        /// Creates a schema provider that reads metadata schema and requests schema from files.
        /// </summary>
        /// <param name="metadataSchemaFileName">Name of the metadata schema file.</param>
        /// <param name="requestsSchemaFileName">Name of the requests schema file.</param>
        public StatisticsSchemaProviderFromFile(string metadataSchemaFileName, string requestsSchemaFileName)
        {
            // Both names are checked before any file is read, so a null name fails before any XML
            // is loaded.
            AdvancedGuard.CheckValuesNotNull(metadataSchemaFileName, requestsSchemaFileName);

            MetadataSchema = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities the documents
            // reference.
            MetadataSchema.XmlResolver = null;
            // The metadata file is loaded before the requests file, so a load error in either one
            // fails the whole construction.
            MetadataSchema.Load(metadataSchemaFileName);

            RequestsSchema = new XmlDocument();
            RequestsSchema.XmlResolver = null;
            RequestsSchema.Load(requestsSchemaFileName);
        }

        #region IStatisticsSchemaProvider Members

        /// <summary>
        /// Reference to Metadata Schema.
        /// </summary>
        public XmlDocument MetadataSchema
        {
            get; private set;
        }

        /// <summary>
        /// Reference to Requests Schema.
        /// </summary>
        public XmlDocument RequestsSchema
        {
            get; private set;
        }

        #endregion
    }
}
