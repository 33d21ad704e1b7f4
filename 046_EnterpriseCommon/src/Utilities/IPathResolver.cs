namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Used to resolve paths
    /// </summary>
    public interface IPathResolver
    {
        /// <summary>
        /// Resolves the path
        /// </summary>
        /// <param name="path">Path to resolve</param>
        /// <returns>The resolved path</returns>
        string Resolve(string path);
    }
}
