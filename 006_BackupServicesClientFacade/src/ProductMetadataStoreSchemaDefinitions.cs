/*
 * Supplies the metadata store with the product's schema definitions, loaded from resources
 * embedded in this assembly. The schema description and payload XSD names go to the base class,
 * while the database creation script is read once in the constructor and returned by the
 * overridden property.
 */
using Enterprise.Backup.MetadataStore;
using Enterprise.Common.Helpers;
using Enterprise.Common.XmlSerialization;
using System.Reflection;

namespace BackupServices.ClientFacade
{
    public class ProductMetadataStoreSchemaDefinitions : MetadataStoreSchemaDefinitionsBase
    {
        #region Constants

        private const string ResourceNamePrefix = "BackupServices.ClientFacade.";
        /// <summary>
        /// The description and XSD are looked up under the Setup prefix and the creation script
        /// under the plain prefix, so each resource must be embedded under the matching name.
        /// </summary>
        private const string ResourceNameWithSetupFolderPrefix = "BackupServices.ClientFacade.Setup.";
        private const string DatabaseSchemaDescriptionResourceName = "DatabaseSchemaDescription.xml";
        private const string PayloadSchemaResourceName = "PayloadSchema.xsd";
        private const string DatabaseCreationSchemaResourceName = "DatabaseCreationScript.sql";

        #endregion

        #region Fields

        private readonly string _databaseCreationScript;

        #endregion

        #region Constructors

        public ProductMetadataStoreSchemaDefinitions(IXmlSerializerProvider xmlSerializerProvider):
            base(Assembly.GetExecutingAssembly(), ResourceNameWithSetupFolderPrefix + DatabaseSchemaDescriptionResourceName,
            ResourceNameWithSetupFolderPrefix + PayloadSchemaResourceName, xmlSerializerProvider)
        {
            _databaseCreationScript = EmbeddedResourcesHelper.GetEmbeddedStringResource(Assembly.GetExecutingAssembly(), ResourceNamePrefix + DatabaseCreationSchemaResourceName);   
        }

        #endregion

        #region Overridden

        public override string DatabaseCreationScript
        {
            get { return _databaseCreationScript; }
         }

        #endregion
    }
}
