/*
 * Scans messages with the antispam engine and lets the engine database be reloaded while scanning
 * continues. The loaded database sits in a reference-counted holder: every operation takes a
 * reference first, and a reload swaps in a new database through the holder. A scan opens the store
 * object, wraps it as a read-only COM stream, and copies the MIME content into memory. It then
 * runs the engine through the timeout executer and builds a result that reports TimedOut status if
 * the time limit is exceeded. The scan delegate owns the database reference taken for it and
 * disposes it after the engine call.
 */
using System;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using Scanning.Antispam.Engine;

namespace Exchange.Scanning.Antispam
{
    public sealed class AntispamScanner : IAntispamScanner, IAntispamScannerManager, IAntispamBinariesVersionProvider, IKasSessionPoolResetter, IDisposable
    {
        private readonly AntispamScannerParameters _scannerParameters;
        /// <summary>
        /// References come from GetReference and are disposed by using blocks, except in
        /// CreateScanCommand, where the reference is handed to the scan delegate to dispose.
        /// </summary>
        private readonly ReferenceCountedDisposableHolder<IBlackWhiteListsConfigurationAwareKasDatabase> _dataBaseVersioningHolder;

        /// <summary>
        /// The database is loaded right away, so engine load errors surface from the constructor.
        /// </summary>
        public AntispamScanner(AntispamScannerParameters scannerParameters)
        {
            AdvancedGuard.CheckValuesNotNull(scannerParameters);
            _scannerParameters = scannerParameters;
            // LoadDatabase reads _scannerParameters, so the assignment above must come first.
            _dataBaseVersioningHolder = new ReferenceCountedDisposableHolder<IBlackWhiteListsConfigurationAwareKasDatabase>(LoadDatabase(), _scannerParameters.Logger);
        }

        /// <summary>
        /// The engine reports unsigned parts, which are cast to int. For example, 8, 1, 2 becomes
        /// Version 8.1.2.
        /// </summary>
        public Version GetVersion()
        {
            using (var databaseReference = _dataBaseVersioningHolder.GetReference())
            {
                uint major;
                uint minor;
                uint build;
                databaseReference.Reference.EngineGetVersion(out major, out minor, out build);
                return new Version((int)major, (int)minor, (int)build);
            }
        }

        public void Dispose()
        {
            _dataBaseVersioningHolder.Dispose();
        }

        /// <summary>
        /// The new database is loaded before anything changes. The pool reset then runs against the
        /// database that is still current. If the reset throws, the new database is disposed and
        /// the old one stays in place. Only on success does the holder switch to the new database.
        /// </summary>
        public void ReloadDataBase()
        {
            _scannerParameters.Logger.WriteInformation("Reloading KAS database");
            var loadedDataBase = LoadDatabase();
            try
            {
                ((IKasSessionPoolResetter)this).ResetSessionPool();
            }
            catch (Exception)
            {
                loadedDataBase.Dispose();
                throw;
            }
            _dataBaseVersioningHolder.UpdateReference(loadedDataBase);
        }

        /// <summary>
        /// Settings.Timeout bounds both the executer call and the engine session created for the
        /// scan.
        /// </summary>
        public AntispamScanResult Scan(Guid storeObjectId, Interfaces.Envelope envelope, AntispamScanSettings settings)
        {
            AdvancedGuard.CheckValuesNotNull(envelope);
            using (var storeObject = _scannerParameters.ObjectStore.OpenObject(storeObjectId))
            {
                var streamProxy = new ReadonlyComStreamProxy(storeObject);
                try
                {
                    var scanningItem = new ScanningItem { MimeStream = streamProxy, Envelope = envelope, Settings = settings };
                    var scanCommand = CreateScanCommand(scanningItem);
                    // TryExecute returning false marks a timeout. In that case the result carries
                    // TimedOut status and ignores whatever the delegate may have written to
                    // scanningItem.
                    var timeouted = !_scannerParameters.TimeoutingExecuter.TryExecute(scanCommand.Execute, settings.Timeout);
                    var antispamScanResult = new AntispamScanResult
                    {
                        IsScanTimedOut = timeouted,
                        DataBaseInfo = scanCommand.DataBaseInfo,
                        EngineResult = timeouted ? new KasScanResult(KasStatus.TimedOut) : scanningItem.EngineResult,
                        BinariesVersion = GetVersion()
                    };
                    // Fails if a run that finished in time still left no engine result.
                    Guard.EnsureNotNull(antispamScanResult.EngineResult, "antispamScanResult.EngineResult");
                    return antispamScanResult;
                }
                finally
                {
                    // Runs before the store object is disposed, so any later read through the
                    // proxy hits the shared empty stream instead of the closed object.
                    streamProxy.SwitchToFallback();
                }
            }
        }

        /// <summary>
        /// ReloadDataBase reaches this through an explicit cast. It resets the pool of the database
        /// that is current at the time of the call.
        /// </summary>
        void IKasSessionPoolResetter.ResetSessionPool()
        {
            using (var databaseReference = _dataBaseVersioningHolder.GetReference())
            {
                databaseReference.Reference.ResetSessionPool();
            }
        }

        /// <summary>
        /// The database info is read from the same reference the delegate will scan with, so the
        /// reported info matches the database actually used. The MIME content is copied here,
        /// before the timed execution starts.
        /// </summary>
        private ScanCommand CreateScanCommand(ScanningItem scanningItem)
        {
            IDisposableReference<IBlackWhiteListsConfigurationAwareKasDatabase> databaseReference = _dataBaseVersioningHolder.GetReference();
            byte[] scanningItemMimeContent = GetScanningItemMimeContent(scanningItem);
            return new ScanCommand(() => Scan(databaseReference, scanningItemMimeContent, scanningItem), databaseReference.Reference.GetDataBaseInfo());
        }

        /// <summary>
        /// Wraps the raw engine database in a session-pool decorator built from the scanner
        /// parameters.
        /// </summary>
        private IBlackWhiteListsConfigurationAwareKasDatabase LoadDatabase()
        {
            var database = _scannerParameters.KasEngine.DataBaseLoad(_scannerParameters.DatabasePath, _scannerParameters.PluginsPath);
            return new KasDatabaseWithSessionPool(_scannerParameters.KasDatabaseWithSessionPoolParameters, database);
        }

        /// <summary>
        /// Reads the whole stream into memory; an empty message yields an empty array.
        /// </summary>
        private static byte[] GetScanningItemMimeContent(ScanningItem scanningItem)
        {
            using (var mimeContentStream = new MemoryStream())
            {
                StreamToStream.CarryAll(scanningItem.MimeStream, mimeContentStream);
                return mimeContentStream.ToArray();
            }
        }

        /// <summary>
        /// The session is disposed before the database reference that produced it. Both are
        /// disposed whether the scan succeeds or fails.
        /// </summary>
        private void Scan(IDisposableReference<IBlackWhiteListsConfigurationAwareKasDatabase> databaseReference, byte[] scanningItemMimeContent, ScanningItem scanningItem)
        {
            try
            {
                IBlackWhiteListsConfigurationAwareKasDatabase kasDatabase;
                IKasSession kasSession;
                using (databaseReference)
                {
                    kasDatabase = databaseReference.Reference;
                    using (kasSession = kasDatabase.CreateSession(scanningItem.Settings.Timeout))
                    {
                        ScanMessageAtOnce(kasDatabase, kasSession, scanningItemMimeContent, scanningItem);
                    }
                }
            }
            catch (KasException)
            {
                // Records ScanAborted before rethrowing, so the item carries a result even when
                // the engine fails.
                scanningItem.EngineResult = new KasScanResult(KasStatus.ScanAborted);
                throw;
            }
        }

        /// <summary>
        /// The whole message goes to the engine in one SessionScan call. The result is then read
        /// from the same session, so these two calls must stay in this order.
        /// </summary>
        private static void ScanMessageAtOnce(IBlackWhiteListsConfigurationAwareKasDatabase kasDatabase, IKasSession session, byte[] scanningItemMimeContent, ScanningItem scanningItem)
        {
            session.SessionScan(scanningItem.Envelope, scanningItemMimeContent, true, scanningItem.Settings.KasConfiguration, new FilterCheckOptionList(kasDatabase, scanningItem.Settings.FiltrationOptions));
            scanningItem.EngineResult = session.SessionGetScanResult();
        }

        /// <summary>
        /// Couples the deferred scan with the database info captured when the command was built.
        /// </summary>
        private class ScanCommand
        {
            private readonly Action _scanDelegate;

            public ScanCommand(Action scanDelegate, DataBaseInfo dataBaseInfo)
            {
                _scanDelegate = scanDelegate;
                DataBaseInfo = dataBaseInfo;
            }

            public DataBaseInfo DataBaseInfo { get; private set; }

            public void Execute()
            {
                _scanDelegate();
            }
        }

        /// <summary>
        /// Mutable carrier shared by the caller and the scan delegate; the delegate writes
        /// EngineResult into it.
        /// </summary>
        private class ScanningItem
        {
            public IStream MimeStream { get; set; }
            public Interfaces.Envelope Envelope { get; set; }
            public AntispamScanSettings Settings { get; set; }
            public KasScanResult EngineResult { get; set; }
        }

        /// <summary>
        /// Only Read and CopyTo are forwarded; every other IStream member throws
        /// NotSupportedException.
        /// </summary>
        private sealed class ReadonlyComStreamProxy : IStream
        {
            /// <summary>
            /// Static, so one empty stream is shared by every proxy instance.
            /// </summary>
            private static readonly IStream FallbackStream = new StreamToComStreamAdapter(new MemoryStream());
            private IStream _stream;

            public ReadonlyComStreamProxy(IStream stream)
            {
                _stream = Guard.GetNotNull(stream, "stream");
            }

            public void Read(byte[] buffer, uint count, out uint bytesRead)
            {
                _stream.Read(buffer, count, out bytesRead);
            }

            public void Write(byte[] buffer, uint count, IntPtr bytesWritten)
            {
                throw new NotSupportedException();
            }

            public void Seek(long offset, uint origin, IntPtr newPosition)
            {
                throw new NotSupportedException();
            }

            public void SetSize(long value)
            {
                throw new NotSupportedException();
            }

            public void CopyTo(IStream stream, long count, IntPtr bytesRead, IntPtr bytesWritten)
            {
                _stream.CopyTo(stream, count, bytesRead, bytesWritten);
            }

            public void Commit(StorageCommitConditions commitFlags)
            {
                throw new NotSupportedException();
            }

            public void Revert()
            {
                throw new NotSupportedException();
            }

            public void LockRegion(long offset, long count, uint lockType)
            {
                throw new NotSupportedException();
            }

            public void UnlockRegion(long offset, long count, uint lockType)
            {
                throw new NotSupportedException();
            }

            public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG statstg, StorageStatisticalDataFlag statFlag)
            {
                throw new NotSupportedException();
            }

            public void Clone(out IStream stream)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Redirects all further reads away from the wrapped store object.
            /// </summary>
            public void SwitchToFallback()
            {
                _stream = FallbackStream;
            }
        }
    }
}
