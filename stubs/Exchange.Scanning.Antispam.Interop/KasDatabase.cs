// Stand-in for the antispam engine's loaded database (061 KasDataBaseManagedAdapter): gives its
// time and the engine version, offers no filter options, and creates the sessions that scan.
using System;
using System.Collections.Generic;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    internal class KasDatabase : IKasDatabase, IKasObject
    {
        private readonly DataBaseInfo _dataBaseInfo;
        private readonly Version _engineVersion;
        private bool _disposed;

        public KasDatabase(DataBaseInfo dataBaseInfo, Version engineVersion)
        {
            _dataBaseInfo = dataBaseInfo;
            _engineVersion = engineVersion;
        }

        public IntPtr NativeObjectPointer
        {
            get
            {
                CheckDisposed();
                return IntPtr.Zero;
            }
        }

        public IKasSession CreateSession(BlackWhiteLists blackWhiteLists)
        {
            CheckDisposed();
            if (blackWhiteLists == null) throw new ArgumentNullException("blackWhiteLists");
            return new KasSession();
        }

        public DataBaseInfo GetDataBaseInfo()
        {
            CheckDisposed();
            return _dataBaseInfo;
        }

        public ICollection<DataBaseFilterOption> DataBaseGetFilterOptions()
        {
            CheckDisposed();
            return new List<DataBaseFilterOption>();
        }

        public void EngineGetVersion(out uint maj, out uint min, out uint build)
        {
            CheckDisposed();
            maj = (uint)_engineVersion.Major;
            min = (uint)_engineVersion.Minor;
            build = (uint)_engineVersion.Build;
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("KasDatabase");
            }
        }
    }
}
