using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Scanning.Antispam
{
    /// <summary>
    /// Service that provides version of the <em>Anti-Spam engine</em>.
    /// </summary>
    [ServiceContract]
    public interface IAntispamBinariesVersionProvider
    {
        /// <summary>
        /// Returns version of the <em>Anti-Spam engine</em>.
        /// </summary>
        /// <returns>An instance of <see cref="Version" /> type that represents version of the <em>Anti-Spam engine</em>.</returns>
        [OperationContract]
        Version GetVersion();
    }

    /// <summary>
    /// Antispam COM database compiler.
    /// </summary>
    [Guid("43EE5F33-6B1D-48DD-9A7C-B8556BC43618")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAntispamDataBaseCompiler
    {
        /// <summary>
        /// Compiles Antispam database.
        /// </summary>
        /// <param name="updateDirectory">The path to directory that holds components of the database.</param>
        /// <param name="newDataBasePath">Specifies the path where the newly compiled database must be saved.</param>
        /// <exception cref="KasException">Antispam engine error occurred.</exception>
        void CompileDataBase(string updateDirectory, string newDataBasePath);
    }
}
