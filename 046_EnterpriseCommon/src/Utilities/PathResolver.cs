using System.IO;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Resolves paths relative to a base folder, e.g. the installation or the data folder; a
    /// rooted path is returned as it is.
    /// </summary>
    public sealed class PathResolver : IPathResolver
    {
        private readonly string _basePath;

        public PathResolver(string basePath)
        {
            Guard.CheckNotEmpty(basePath, "basePath");
            _basePath = basePath;
        }

        public string Resolve(string path)
        {
            Guard.CheckNotNull(path, "path");
            return Path.Combine(_basePath, path);
        }
    }
}
