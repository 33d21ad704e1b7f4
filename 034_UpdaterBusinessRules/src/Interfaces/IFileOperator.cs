namespace Updater.BusinessRules.Interfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid and member order form the COM contract; keep both stable for native callers.
    /// </summary>
    [ComVisible(true),
     Guid("1DAD2AA5-2B80-4ea2-9B4E-49EF68D3D2B6"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileOperator
    {
        /// <summary>
        ///   Copies files from one folder to another.
        /// </summary>
        /// <param name = "source">Source folder.</param>
        /// <param name = "destination">Destination folder.</param>
        void CopyBases(string source, string destination);

        /// <summary>
        ///   Clears folder. Removes all files.
        /// </summary>
        /// <param name = "path">Folder path.</param>
        void ClearBases(string path);
    }
}
