// Stand-in for Exchange.Scanning.Antispam.Interop.Moebius (C++/CLI, 061): starts over the
// database it is given (the database file must be there, else KasException) and asks for a
// restart once that database file has changed since the start.
using System;
using System.IO;
using Exchange.NativeComponents.ServiceLocator;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    public class Moebius : IMoebius, IDisposable
    {
        private string _dataBasePath;
        private DateTime _dataBaseTime;
        private bool _started;
        private bool _disposed;

        public Moebius(RenviliaPelnelixServiceLocator serviceLocator)
        {
            if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");
        }

        public virtual void Start(MoebiusInitData initData)
        {
            CheckDisposed();
            if (!File.Exists(initData.DataBasePath))
            {
                throw new KasException("Antispam database not found: " + initData.DataBasePath, KasErrorCode.OperationFailed, KasEngine.FileNotFoundResult);
            }

            _dataBasePath = initData.DataBasePath;
            _dataBaseTime = File.GetLastWriteTimeUtc(_dataBasePath);
            _started = true;
        }

        public virtual void Stop()
        {
            CheckDisposed();
            _started = false;
        }

        public virtual bool NeedRestart()
        {
            CheckDisposed();
            return _started && File.GetLastWriteTimeUtc(_dataBasePath) != _dataBaseTime;
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("Moebius");
            }
        }
    }
}
