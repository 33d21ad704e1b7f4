using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// This interface provides information about structure of the metadata database.
    /// This allows to have a generic version of a <see cref="MetadataStore"/> 
    /// which can be used with different versions of the database schema.
    /// </summary>
    public interface IMetadataStoreSchemaDefinitions
    {
        /// <summary>
        /// A structured version of the metadata database schema.
        /// </summary>
        DatabaseSchemaDescription DatabaseSchemaDefinition { get; }

        /// <summary>
        /// Metadata validation schema.
        /// </summary>
        string PayloadSchemaDefinition { get; }

        /// <summary>
        /// A script resource name which can be used to create the metadata database schema.
        /// </summary>
        string DatabaseCreationScript { get; }
    }
}
