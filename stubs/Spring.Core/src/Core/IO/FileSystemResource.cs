// Stand-in for Spring.NET's Spring.Core.IO.FileSystemResource: the "file" protocol, a file on disk.
using System;
using System.IO;

namespace Spring.Core.IO
{
    public class FileSystemResource : AbstractResource
    {
        public FileSystemResource(string resourceName) : base(resourceName)
        {
        }

        public override Stream InputStream
        {
            get
            {
                var file = ResolveFileHandle(ResourceName);
                if (!file.Exists)
                {
                    throw new FileNotFoundException("Container file not found: " + file.FullName, file.FullName);
                }
                return file.OpenRead();
            }
        }

        protected override bool SupportsRelativeResources
        {
            get { return true; }
        }

        /// <summary>
        /// A relative path is taken from the application's base directory.
        /// </summary>
        protected virtual FileInfo ResolveFileHandle(string resourceName)
        {
            var path = GetResourceNameWithoutProtocol(resourceName);
            return new FileInfo(Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }
    }
}
