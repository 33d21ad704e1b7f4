// Stand-in for Exchange.Scanning.Antispam.Interop.KasEngine (C++/CLI bridge to the native antispam
// engine, 061): loads a database from the bases folder (the database file must be there, else
// KasException; its time is the database time) and keeps the log level it is given. The sessions
// of a loaded database find the GTUBE test string (see KasSession).
using System;
using System.IO;
using Enterprise.Pelnelix.Interfaces;
using Exchange.NativeComponents.ServiceLocator;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    public class KasEngine : IKasEngine
    {
        /// <summary>The engine's error result for a file that is not there.</summary>
        internal const uint FileNotFoundResult = 0x80000002;

        private bool _disposed;

        public KasEngine(RenviliaPelnelixServiceLocator serviceLocator, IPelnelixAllocatorFactory allocatorFactory,
            string workingDirectory, string servicePath)
        {
            if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");
            if (allocatorFactory == null) throw new ArgumentNullException("allocatorFactory");
            if (workingDirectory == null) throw new ArgumentNullException("workingDirectory");
            if (servicePath == null) throw new ArgumentNullException("servicePath");

            WorkingDirectory = workingDirectory;
            ServicePath = servicePath;
            LogLevel = LogLevel.Error;
        }

        public string WorkingDirectory { get; private set; }
        public string ServicePath { get; private set; }
        public LogLevel LogLevel { get; private set; }

        public IntPtr NativeObjectPointer
        {
            get
            {
                CheckDisposed();
                return IntPtr.Zero;
            }
        }

        public void SetLogLevel(LogLevel level)
        {
            CheckDisposed();
            LogLevel = level;
        }

        public IKasDatabase DataBaseLoad(string dbFilePath, string dllDirPath)
        {
            CheckDisposed();
            if (string.IsNullOrEmpty(dbFilePath))
            {
                throw new ArgumentException("The database file path is empty", "dbFilePath");
            }

            if (!File.Exists(dbFilePath))
            {
                throw new KasException("Antispam database not found: " + dbFilePath, KasErrorCode.OperationFailed, FileNotFoundResult);
            }

            if (!Directory.Exists(dllDirPath))
            {
                throw new KasException("Antispam engine folder not found: " + dllDirPath, KasErrorCode.OperationFailed, FileNotFoundResult);
            }

            return new KasDatabase(new DataBaseInfo(File.GetLastWriteTimeUtc(dbFilePath)), GetType().Assembly.GetName().Version);
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("KasEngine");
            }
        }
    }
}
