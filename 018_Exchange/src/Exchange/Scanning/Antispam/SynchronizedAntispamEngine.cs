using System;
using Enterprise.Common;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides an antispam engine that synchronizes access to Anti-Spam engine methods.
    /// </summary>
    public sealed class SynchronizedAntispamEngine : IKasEngine
    {
        private readonly IKasEngine _engine;
        /// <summary>
        /// Only DataBaseLoad is serialized; log level, the native pointer and Dispose pass through
        /// without the lock.
        /// </summary>
        private readonly object _dataBaseSync = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedAntispamEngine" /> class.
        /// </summary>
        /// <param name="engine">The antispam engine that must be synchronized.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="engine" /> is <see langword="null"/>.</exception>
        public SynchronizedAntispamEngine(IKasEngine engine)
        {
            // A null engine fails at construction rather than at the first call.
            AdvancedGuard.CheckValuesNotNull(engine);
            _engine = engine;
        }

        /// <summary>
        /// Returns a pointer to the native object.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object handler is already closed.</exception>
        public IntPtr NativeObjectPointer
        {
            get { return _engine.NativeObjectPointer; }
        }

        /// <summary>
        /// Sets up logging level.
        /// </summary>
        /// <param name="level">Logging level.</param>
        /// <exception cref="ObjectDisposedException">The engine is already closed.</exception>
        public void SetLogLevel(LogLevel level)
        {
            _engine.SetLogLevel(level);
        }

        /// <summary>
        /// Loads the Anti-Spam engine database.
        /// </summary>
        /// <param name="dbFilePath">The path to the antispam database file.</param>
        /// <param name="dllDirPath">The path to the directory that contains the Anti-Spam engine dynamic link libraries.</param>
        /// <returns>
        /// An instance of <see cref="IKasDatabase"/> that corresponds to the loaded database.
        /// </returns>
        /// <exception cref="ObjectDisposedException">The engine is already closed.</exception>
        /// <exception cref="System.ArgumentException">The database file path is <see langword="null"/> or empty.</exception>
        /// <exception cref="KasException">Anti-Spam engine error occurred during the operation.</exception>
        public IKasDatabase DataBaseLoad(string dbFilePath, string dllDirPath)
        {
            // Concurrent loads, such as a reload running alongside another load, run one at a time
            // against the shared engine.
            lock (_dataBaseSync)
            {
                return _engine.DataBaseLoad(dbFilePath, dllDirPath);
            }
        }

        /// <summary>
        /// Releases unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose is not taken under the lock, so it can run while a database load is still in
            // progress.
            _engine.Dispose();
        }
    }
}
