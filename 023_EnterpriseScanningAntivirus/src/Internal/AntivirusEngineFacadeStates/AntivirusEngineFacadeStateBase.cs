/*
 * Shared base for facade state classes. Each state supplies its own scan, record-count and reload
 * behaviour through three abstract Core methods, while the public members here add argument checks
 * and exception translation. The constructor stores a required state context, which subclasses
 * read through StateContext. Reload converts argument and engine failures from ReloadCore into a
 * single BasesReloadFailException, and CheckDatabases lets subclasses raise an engine exception
 * when database validation fails. The nested AntivirusEngineStub gives subclasses an
 * IAntivirusEngine object that refuses nearly every operation.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Enterprise.Common.Scanning;
using Enterprise.Updater.Tasks;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;
using Updater.BusinessRules;

namespace Enterprise.Scanning.Antivirus.Internal.AntivirusEngineFacadeStates
{
    /// <summary>
    /// IsInNormalMode and the three Core methods are abstract, so each concrete state must define
    /// them.
    /// </summary>
    internal abstract class AntivirusEngineFacadeStateBase : IAntivirusScanner, IEngineStatusProvider
    {
        #region Nested Types

        /// <summary>
        /// Every method and property accessor throws NotSupportedException, with two exceptions:
        /// Dispose does nothing, and MaxDepth is a plain auto-property. Its events are declared but
        /// never raised by this class.
        /// </summary>
        protected sealed class AntivirusEngineStub : IAntivirusEngine
        {
            #region IAntivirusScanner Members

            /// <summary>
            /// Left empty so that disposing the stub succeeds even though its other operations
            /// throw.
            /// </summary>
            public void Dispose()
            {
            }

            public IAntivirusScanningTask CreateScanComStreamTask(IStream stream, int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
            {
                throw new NotSupportedException();
            }

            public IAntivirusScanningTask CreateScanFileTask(string filePath, int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
            {
                throw new NotSupportedException();
            }

            public IAntivirusScanningTask CreateScanCriticalAreaTask(CriticalAreaType criticalArea, int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
            {
                throw new NotSupportedException();
            }

            public IAntivirusScanningTask CreateScanMemoryTask(IntPtr pointer, int size, int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
            {
                throw new NotSupportedException();
            }

            public IAntivirusScanChunkTask CreateScanChunksTask(int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
            {
                throw new NotSupportedException();
            }

            public int QueueLength
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            #endregion

            #region IAntivirusEngine Members

            public IFileMonitor CreateFileMonitor(FileMonitorSettings settings)
            {
                throw new NotSupportedException();
            }

            public IWebMonitor CreateWebMonitor(WebMonitorSettings settings)
            {
                throw new NotSupportedException();
            }

            public IPop3Monitor CreatePop3Monitor(Pop3MonitorSettings settings)
            {
                throw new NotSupportedException();
            }

            public ISmtpMonitor CreateSmtpMonitor(SmtpMonitorSettings settings)
            {
                throw new NotSupportedException();
            }

            public IPdmMonitor CreatePdmMonitor(PdmMonitorSettings settings)
            {
                throw new NotSupportedException();
            }

            public string GetCategory(string threatName)
            {
                throw new NotSupportedException();
            }

            #endregion

            #region IDatabasesController Members

            public void ReloadBases()
            {
                throw new NotSupportedException();
            }

            public string DatabasesPath
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public int NumberOfRecord
            {
                get { throw new NotSupportedException(); }
            }

            public DateTime BasesIssueDate
            {
                get { throw new NotSupportedException(); }
            }

            public bool AutomaticReloadEnabled
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            #endregion

            #region IDatabasesController Events

            /// <summary>
            /// These events are only declared and nothing in the stub raises them, so subscribing
            /// works but the handlers are never called from here.
            /// </summary>
            public event EventHandler DatabasesReloading;
            public event EventHandler DatabasesReloaded;

            #endregion

            #region IUnknownEvent Members

            public event EventHandler<Enterprise.Common.DataEventArgs<int>> UnknownEventOccured;

            #endregion

            #region Engine Settings

            public VersionInfo Version
            {
                get { throw new NotSupportedException(); }
            }

            public LicenseInfo LicenseInfo
            {
                get { throw new NotSupportedException(); }
            }

            public string TempFolder
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public int ScannersCount
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public int ThreadCount
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            /// <summary>
            /// The only working setting: it holds 0 until assigned and then returns the last value
            /// set.
            /// </summary>
            public int MaxDepth { get; set; }

            public bool ProgressEventsEnabled
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public int FirstBytesBufferSize
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public TimeSpan ProgressCallbackInterval
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public int ConcedeResourcesCpuLoadLevel
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public System.Collections.Generic.ICollection<TrustedProcess> TrustedProcesses
            {
                get { throw new NotSupportedException(); }
            }

            #endregion
        }

        #endregion

        #region Members

        protected AntivirusEngineFacadeStateBase(IAntivirusEngineFacadeStateContext stateContext)
        {
            // A null context is rejected here, so StateContext is non-null in every constructed
            // state.
            AdvancedGuard.CheckValuesNotNull(stateContext);

            StateContext = stateContext;
        }

        public IAntivirusScanningTask CreateScanTask(IStream streamToScan, TimeSpan timeOut, CleaningMode cleaningMode, ScanningMode scanningMode)
        {
            // Only the stream is checked; timeOut and both modes go to the subclass without
            // validation.
            AdvancedGuard.CheckValuesNotNull(streamToScan);

            IAntivirusScanningTask scanningTask = CreateScanTaskCore(streamToScan, timeOut, cleaningMode, scanningMode);
            return scanningTask;
        }

        public abstract bool IsInNormalMode { get; }

        public int GetNumberOfRecords()
        {
            return GetNumberOfRecordsCore();
        }

        public void Reload()
        {
            try
            {
                // Other exception types propagate unchanged. Subclasses of ArgumentException, such
                // as ArgumentNullException, are caught by the first clause.
                ReloadCore();
            }
            catch (ArgumentException exception)
            {
                // The original exception becomes the inner exception. For example, an
                // ArgumentNullException from ReloadCore surfaces as a BasesReloadFailException
                // with that ArgumentNullException as its cause.
                throw CreateBasesReloadFailException(exception);
            }
            catch (AntivirusEngineException exception)
            {
                throw CreateBasesReloadFailException(exception);
            }
        }

        /// <summary>
        /// The private setter is used only by the constructor, so the value is fixed once assigned
        /// and subclasses can only read it.
        /// </summary>
        protected IAntivirusEngineFacadeStateContext StateContext { get; private set; }

        /// <summary>
        /// Called only after CreateScanTask has confirmed that streamToScan is non-null.
        /// </summary>
        protected abstract IAntivirusScanningTask CreateScanTaskCore(IStream streamToScan, TimeSpan timeOut, CleaningMode cleaningMode, ScanningMode scanningMode);

        protected abstract int GetNumberOfRecordsCore();

        /// <summary>
        /// Implementations may throw ArgumentException or AntivirusEngineException to have Reload
        /// report a BasesReloadFailException.
        /// </summary>
        protected abstract void ReloadCore();

        /// <summary>
        /// Static, so subclasses can call it with any checker. A false result becomes an
        /// AntivirusEngineException, which Reload converts to BasesReloadFailException when it is
        /// raised from within ReloadCore.
        /// </summary>
        protected static void CheckDatabases(IDatabaseChecker databaseChecker)
        {
            AdvancedGuard.CheckValuesNotNull(databaseChecker);

            bool result = databaseChecker.CheckDatabases();
            if (!result)
            {
                throw new AntivirusEngineException("Antivirus bases are invalid.");
            }
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so each catch in Reload can throw it and
        /// the new exception's stack starts in Reload.
        /// </summary>
        private static Exception CreateBasesReloadFailException(Exception exception)
        {
            Exception newException = new BasesReloadFailException("Antivirus database reload failed.", exception);
            return newException;
        }

        #endregion
    }
}
