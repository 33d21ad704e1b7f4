using System;
using System.Reflection;
using Enterprise.Backup.MetadataStore.Configuration.XmlDataObjects.DatabaseSchema;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// Base class for all implementations of <see cref="IMetadataStoreSchemaDefinitions"/>.
    /// This class allows to abstact from loading database schema and payload schema from assembly
    /// embedded resources.
    /// </summary>
    public abstract class MetadataStoreSchemaDefinitionsBase : IMetadataStoreSchemaDefinitions
    {
        /// <summary>
        /// Both resources are read eagerly here, so a wrong resource name or malformed schema XML
        /// fails at construction rather than on first use.
        /// </summary>
        protected MetadataStoreSchemaDefinitionsBase(
            Assembly assemblyWithEmbeddedDefinitionResources,
            string databaseSchemaDefinitionResourceName,
            string payloadSchemaDefinitionResourceName,
            IXmlSerializerProvider xmlSerializerProvider)
        {
            // All four arguments must be non-null; the resource names are checked only for null,
            // not for emptiness.
            AdvancedGuard.CheckValuesNotNull(
                assemblyWithEmbeddedDefinitionResources, 
                databaseSchemaDefinitionResourceName, 
                payloadSchemaDefinitionResourceName, 
                xmlSerializerProvider);

            // The database schema is deserialized into a structured object through the supplied
            // serializer provider.
            DatabaseSchemaDefinition = EmbeddedResourcesHelper.GetEmbeddedObjectResource<DatabaseSchemaDescription>(
                assemblyWithEmbeddedDefinitionResources, 
                databaseSchemaDefinitionResourceName, 
                xmlSerializerProvider);

            // The payload schema is kept as raw text and is not parsed here.
            PayloadSchemaDefinition = EmbeddedResourcesHelper.GetEmbeddedStringResource(
                assemblyWithEmbeddedDefinitionResources, 
                payloadSchemaDefinitionResourceName);
        }

        /// <summary>
        /// A structured version of the metadata database schema.
        /// </summary>
        public DatabaseSchemaDescription DatabaseSchemaDefinition { get; private set; }

        /// <summary>
        /// Metadata validation schema.
        /// </summary>
        public string PayloadSchemaDefinition { get; private set; }

        /// <summary>
        /// A script resource name which can be used to create the metadata database schema.
        /// </summary>
        public abstract String DatabaseCreationScript { get; }
    }
}
