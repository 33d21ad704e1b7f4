/*
 * Registry-stored product folder located through a resource name; the data path defaults to the
 * relative .\data\ with a trailing backslash.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Subsets
{
    [RegistryStored(ResourceName = "Installer_ProductFoldersSubsetRegistryPath")]
    public interface IProductFolders
    {
        [DefaultPropertyValue(@".\data\")]
        string DataFolderPath { get; set; }
    }
}
