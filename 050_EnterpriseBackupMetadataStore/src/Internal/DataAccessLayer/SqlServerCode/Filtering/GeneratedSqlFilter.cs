using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Generated SQL filter
    /// </summary>
    internal sealed class GeneratedSqlFilter
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="sqlFilter">Generated SQL filter text.</param>
        /// <param name="sqlCommangParameters">SQL command prepared parameters.</param>
        public GeneratedSqlFilter(string sqlFilter, IDictionary<string, object> sqlCommangParameters)
        {
            SqlFilter = Guard.GetNotNull(sqlFilter, "sqlFilter");
            SqlCommangParameters = Guard.GetNotNull(sqlCommangParameters, "sqlCommangParameters");
        }

        /// <summary>
        /// Generated SQL filter text.
        /// </summary>
        public string SqlFilter { get; private set; }

        /// <summary>
        /// SQL command prepared parameters.
        /// </summary>
        public IDictionary<string, object> SqlCommangParameters { get; private set; }
    }
}
