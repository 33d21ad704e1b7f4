namespace Enterprise.Common
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An error descriptor specific for sql server related errors. 
    /// </summary>
    [DataContract]
    public sealed class SqlErrorDescription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlErrorDescription" /> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="sqlServerName">The SQL server name.</param>
        /// <param name="databaseName">The database name.</param>
        public SqlErrorDescription(string message, string sqlServerName, string databaseName)
        {
            // All three values are required non-null so that serialized instances always carry
            // every field.
            AdvancedGuard.CheckValuesNotNull(message, sqlServerName, databaseName);

            this.Message = message;
            this.SqlServerName = sqlServerName;
            this.DatabaseName = databaseName;
        }

        /// <summary>
        /// Gets the sql server name.
        /// </summary>
        /// <value>
        /// The sql server name.
        /// </value>
        [DataMember]
        public string SqlServerName { get; private set; }

        /// <summary>
        /// Gets the database name.
        /// </summary>
        /// <value>
        /// The database name.
        /// </value>
        [DataMember]
        public string DatabaseName { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        [DataMember]
        public string Message { get; private set; }
    }
}
