using System.IO;
using Spring.Core.IO;

namespace Enterprise.Common.Spring
{
    public class DirectorySpecificFileSystemResource : FileSystemResource
    {
        #region Ctors

        public DirectorySpecificFileSystemResource(string resourceName) : base(resourceName)
        {
        }

        #endregion


        public static void Register()
        {
            // Replaces the handler for the "file" protocol with this type; it only affects
            // resources resolved after this call.
            ResourceHandlerRegistry.RegisterResourceHandler("file", typeof(DirectorySpecificFileSystemResource));
        }


        #region Overrides

        protected override FileInfo ResolveFileHandle(string resourceName)
        {
            AdvancedGuard.CheckValuesNotNull(resourceName);

            var resourceNameToLoad = GetResourceNameWithoutProtocol(resourceName);

            // Rooted paths go through the base resolution, while relative ones are joined to the
            // container directory. For example, "config/app.xml" with a container directory of
            // C:\App resolves to C:\App\config\app.xml.
            return Path.IsPathRooted(resourceNameToLoad) ?
                base.ResolveFileHandle(resourceNameToLoad) :
                new FileInfo(Path.Combine(SpringContainerProperties.ContainerDirectoryFullPath, resourceNameToLoad));
        }
        #endregion
    }
}
