using System;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The antispam engine: loads databases and takes the engine log level.
    /// </summary>
    public interface IKasEngine : IKasObject, IDisposable
    {
        void SetLogLevel(LogLevel level);

        /// <exception cref="KasException">The engine failed to load the database.</exception>
        IKasDatabase DataBaseLoad(string dbFilePath, string dllDirPath);
    }
}
