/*
 * Pairs a store version with the indexed fields that make up the description of the database
 * schema.
 */
using System;
using System.Xml.Serialization;

namespace Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema
{
    public class DatabaseSchemaDescription
    {
        public MetadataStoreVersion Version { get; set; }
        public IndexedField[] IndexedFields { get; set; }
    }
}
