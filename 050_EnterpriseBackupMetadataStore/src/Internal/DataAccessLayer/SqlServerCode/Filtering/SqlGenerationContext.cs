using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Context for SQL Generation procedure.
    /// </summary>
    internal sealed class SqlGenerationContext
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="metadataTablePrefix">Prefix that should be used for Metadata table.</param>
        public SqlGenerationContext(string metadataTablePrefix)
        {
            MetadataTablePrefix = Guard.GetNotNull(metadataTablePrefix, "metadataTablePrefix");
            Parameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// Prefix that should be used for Metadata table.
        /// </summary>
        public string MetadataTablePrefix { get; private set; }

        /// <summary>
        /// Generated parameters.
        /// </summary>
        public Dictionary<string, object> Parameters { get; private set; }

        /// <summary>
        /// Creates parameter for an arbitrary value in correct format and stores it into parameter dictionary.
        /// </summary>
        /// <param name="value">Value to store.</param>
        /// <returns>A generated parameter name.</returns>
        public string CreateParameter(object value)
        {
            // Names come from the running count, so they are unique only while entries are added
            // and never removed. For example, the third call gives "@p_2".
            string parameter = "@p_" + Parameters.Count;

            // Dictionary.Add throws on a duplicate key, so the same context must not be fed names
            // from another source that might collide with "@p_N".
            Parameters.Add(parameter, value);

            return parameter;
        }
    }
}
