/*
 * Holds a DataFolderPath string for a subset marked RegistryStored with a resource name, declared
 * with a relative default path. The setter stores the value, fires SubsetAction when present, then
 * validates by name.
 */
namespace Enterprise.Configuration.Subsets.Subsets
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Subsets;

    [PersistenceGenerated]
    [RegistryStored(ResourceName="Installer_ProductFoldersSubsetRegistryPath")]
    public class ProductFolders : IProductFolders 
    {
        private System.Action SubsetAction;
        
        /// <summary>
        /// The verbatim string keeps its backslashes literal, so the default is the relative path
        /// .\data\ with a trailing backslash.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {@".\data\"})]
        public virtual string DataFolderPath
        {
            get
            {
                return _DataFolderPath;
            }
            set
            {
                _DataFolderPath = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "DataFolderPath");
            }
        }
        private string _DataFolderPath;
    }
}
