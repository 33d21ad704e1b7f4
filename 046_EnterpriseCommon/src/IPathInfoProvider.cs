using System;

namespace Enterprise.Common
{
    /// <summary>
    /// Provides information about path (absolute path to file or folder).
    /// </summary>
    public interface IPathInfoProvider
    {
        /// <summary>
        /// Determines whether path (file or folder) exist.
        /// </summary>
        /// <param name="pathName">Path name (file or folder relative or full path).</param>
        /// <returns><c>true</c> if path (file or folder) exists; otherwise <c>false</c>.</returns>
        bool PathExists(string pathName);

        /// <summary>
        /// Returns creation time of specified folder or file.
        /// </summary>
        /// <param name="path">The folder or file relative or full path.</param>
        /// <returns>
        /// A <see cref="T:System.DateTime"/> structure set to the creation date and 
        /// time for the specified file or directory. This value is expressed in local time.
        /// </returns>
        DateTime GetLocalCreationTime(string path);
    }
}
