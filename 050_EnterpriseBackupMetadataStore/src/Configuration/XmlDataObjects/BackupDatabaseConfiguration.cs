using System;
using System.Xml.Serialization;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects
{
    /// <summary>
    ///   Configuration used for performing initial backup
    /// </summary>
    [XmlType("InitialBackupConfiguration")]
    public class BackupDatabaseConfiguration
    {
        /// <summary>
        ///   Serialization support
        /// </summary>
        public BackupDatabaseConfiguration()
        {
        }

        /// <summary>
        /// Both names must be non-empty. The parameterless constructor lets the XML serializer skip
        /// this check, so deserialised instances can hold empty values.
        /// </summary>
        public BackupDatabaseConfiguration(String sqlServerName, String databaseName)
        {
            SqlServerName = Guard.GetNotEmpty(sqlServerName, "sqlServerName");
            DatabaseName = Guard.GetNotEmpty(databaseName, "databaseName");
        }

        /// <summary>
        ///   SQL server to perform initial backup on
        /// </summary>
        public String SqlServerName { get; set; }

        /// <summary>
        ///   Database to perform initial backup
        /// </summary>
        public String DatabaseName { get; set; }
    }
}
