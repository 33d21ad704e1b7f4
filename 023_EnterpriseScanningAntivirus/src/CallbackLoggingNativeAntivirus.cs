/*
 * Wraps another INativeAntivirus so that every engine callback is logged on its way to the
 * caller's handler, while all other calls pass straight through. Initialize, InitializeEx and
 * LoadMonitor are the only methods that take a callback. Each one swaps the caller's delegate for
 * a wrapper from WrapCallback before forwarding. When the engine fires a wrapper, Callback logs
 * the event arguments, invokes the original delegate, logs its result or exception, and returns
 * the result. Every wrapper is kept in a shared list for the life of this object, and each log
 * line uses the value EventSeverity holds at the moment it is written.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading.SynchronizedCollections;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Enterprise.Scanning.Antivirus
{
    public sealed class CallbackLoggingNativeAntivirus : INativeAntivirus
    {
        /// <summary>
        /// Inner engine that receives every call; return codes and out values come back from it
        /// unchanged.
        /// </summary>
        private readonly INativeAntivirus _nativeAntivirus;
        private readonly IComponentLogger _logger;
        /// <summary>
        /// This list is only added to, never read or cleared, so each wrapper stays reachable as
        /// long as this object does. A delegate handed across interop with no managed reference
        /// left could be garbage-collected while the engine still calls it. Each Initialize,
        /// InitializeEx or LoadMonitor call adds one entry, so three such calls leave three
        /// wrappers.
        /// </summary>
        private readonly SynchronizedList<CallbackDelegate> _wrappedDelegates = new SynchronizedList<CallbackDelegate>();

        public CallbackLoggingNativeAntivirus(INativeAntivirus nativeAntivirus, IComponentLogger logger)
        {
            // Both dependencies are required, so a null for either fails here instead of at the
            // first forwarded call or callback.
            AdvancedGuard.CheckValuesNotNull(nativeAntivirus, logger);

            _nativeAntivirus = nativeAntivirus;
            _logger = logger;
        }

        /// <summary>
        /// Read at each log write inside Callback, so a change applies to the next callback without
        /// re-wrapping anything. Until it is set, it holds the enum's default value.
        /// </summary>
        public EventSeverity EventSeverity { get; set; }

        public int Initialize(string tempFolder, string databasesPath, ScannerHostAndEngineType scannerHostType, uint outprocScannersCount, uint scanningThreadsCount, uint queueLength, CallbackDelegate userCallback)
        {
            // The engine receives the wrapper, not userCallback, so every event it raises passes
            // through Callback first. A null userCallback is rejected in WrapCallback before the
            // inner engine is reached.
            return _nativeAntivirus.Initialize(tempFolder, databasesPath, scannerHostType, outprocScannersCount, scanningThreadsCount, queueLength, WrapCallback(userCallback));
        }

        public int InitializeEx(string tempFolder, string databasesPath, ScannerHostAndEngineType scannerHostType, uint outprocScannersCount, uint scanningThreadsCount, uint queueLength, CallbackDelegate userCallback, string licensingFolder, int licensingMode)
        {
            // Wraps the callback the same way Initialize does; the licensing arguments are
            // forwarded untouched.
            return _nativeAntivirus.InitializeEx(tempFolder, databasesPath, scannerHostType, outprocScannersCount, scanningThreadsCount, queueLength, WrapCallback(userCallback), licensingFolder, licensingMode);
        }

        public int Uninitialize()
        {
            // Wrappers collected in _wrappedDelegates are not released here and stay referenced
            // after uninitialization.
            return _nativeAntivirus.Uninitialize();
        }

        public int ScanFile(string scanFileName, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, System.IntPtr userContext, out uint objectId, System.IntPtr result)
        {
            // Scan requests are forwarded without logging; only events that later arrive through a
            // wrapped callback are logged.
            return _nativeAntivirus.ScanFile(scanFileName, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);
        }

        public int ScanStream(Enterprise.Common.Interop.IStream stream, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, System.IntPtr userContext, out uint objectId, System.IntPtr result)
        {
            return _nativeAntivirus.ScanStream(stream, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);
        }

        public int ScanByteStream(System.IntPtr chunk, uint chunkSize, ChunkType chunkType, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, System.IntPtr userContext, out uint objectId, ref System.IntPtr context, System.IntPtr result)
        {
            // context is passed by reference, so whatever the inner engine writes to it reaches
            // the caller directly.
            return _nativeAntivirus.ScanByteStream(chunk, chunkSize, chunkType, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, ref context, result);
        }

        public int ScanMemory(System.IntPtr scanMemory, uint scanMemorySize, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, System.IntPtr userContext, out uint objectId, System.IntPtr result)
        {
            return _nativeAntivirus.ScanMemory(scanMemory, scanMemorySize, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);
        }

        public int ScanCriticalArea(CriticalAreaType criticalAreaType, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, System.IntPtr userContext, out uint objectId, System.IntPtr result)
        {
            return _nativeAntivirus.ScanCriticalArea(criticalAreaType, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);
        }

        public int GetVersion(out uint versionHigh, out uint versionLow)
        {
            return _nativeAntivirus.GetVersion(out versionHigh, out versionLow);
        }

        public int GetDatabasesInfo(out DatabasesInfo databasesInfo)
        {
            return _nativeAntivirus.GetDatabasesInfo(out databasesInfo);
        }

        public int ReloadDatabases()
        {
            return _nativeAntivirus.ReloadDatabases();
        }

        public int SetQueueLen(uint queueLength)
        {
            return _nativeAntivirus.SetQueueLen(queueLength);
        }

        public int GetQueueLen(out uint queueLength)
        {
            return _nativeAntivirus.GetQueueLen(out queueLength);
        }

        public int SetScannersCount(uint scannersCount)
        {
            return _nativeAntivirus.SetScannersCount(scannersCount);
        }

        public int GetScannersCount(out uint scannersCount)
        {
            return _nativeAntivirus.GetScannersCount(out scannersCount);
        }

        public int SetScanningThreadsCount(uint scanningThreadsCount)
        {
            return _nativeAntivirus.SetScanningThreadsCount(scanningThreadsCount);
        }

        public int GetScanningThreadsCount(out uint scanningThreadsCount)
        {
            return _nativeAntivirus.GetScanningThreadsCount(out scanningThreadsCount);
        }

        public int GetLicenseInfo(out LicenseInfo licenseInfo)
        {
            return _nativeAntivirus.GetLicenseInfo(out licenseInfo);
        }

        public int WaitForAllScan()
        {
            return _nativeAntivirus.WaitForAllScan();
        }

        public int CancelAllScan()
        {
            return _nativeAntivirus.CancelAllScan();
        }

        public int CancelScan(uint objectId)
        {
            return _nativeAntivirus.CancelScan(objectId);
        }

        public int UnloadMonitor(MonitorType monitorType)
        {
            return _nativeAntivirus.UnloadMonitor(monitorType);
        }

        public int SetMonitorSettings(MonitorSettings data)
        {
            return _nativeAntivirus.SetMonitorSettings(data);
        }

        public int GetMonitorSettings<T>(out T data) where T : MonitorSettings, new()
        {
            // The out parameter is passed straight through, so the caller receives the T instance
            // produced by the inner engine.
            return _nativeAntivirus.GetMonitorSettings(out data);
        }

        public int EnableAutoReload(bool enable)
        {
            return _nativeAntivirus.EnableAutoReload(enable);
        }

        public int IsEnabledAutoReload(out bool enabled)
        {
            return _nativeAntivirus.IsEnabledAutoReload(out enabled);
        }

        public int SetConcedeResourcesCpuLoadLevel(uint percent)
        {
            return _nativeAntivirus.SetConcedeResourcesCpuLoadLevel(percent);
        }

        public int GetConcedeResourcesCpuLoadLevel(out uint percent)
        {
            return _nativeAntivirus.GetConcedeResourcesCpuLoadLevel(out percent);
        }

        public int FreeBuffer(System.IntPtr buffer)
        {
            return _nativeAntivirus.FreeBuffer(buffer);
        }

        public int SetMaxDepth(uint maxDepth)
        {
            return _nativeAntivirus.SetMaxDepth(maxDepth);
        }

        public int GetMaxDepth(out uint maxDepth)
        {
            return _nativeAntivirus.GetMaxDepth(out maxDepth);
        }

        public int SetCallbackInterval(uint callbackInterval)
        {
            return _nativeAntivirus.SetCallbackInterval(callbackInterval);
        }

        public int GetCallbackInterval(out uint callbackInterval)
        {
            return _nativeAntivirus.GetCallbackInterval(out callbackInterval);
        }

        public int SetEventFirstBytesBufferSize(uint bufferSize)
        {
            return _nativeAntivirus.SetEventFirstBytesBufferSize(bufferSize);
        }

        public int GetEventFirstBytesBufferSize(out uint bufferSize)
        {
            return _nativeAntivirus.GetEventFirstBytesBufferSize(out bufferSize);
        }

        public int EnableInProgressEvents(bool enable)
        {
            return _nativeAntivirus.EnableInProgressEvents(enable);
        }

        public int IsEnabledInprogressEvents(out bool enabled)
        {
            return _nativeAntivirus.IsEnabledInprogressEvents(out enabled);
        }

        public int FidBoxReset()
        {
            return _nativeAntivirus.FidBoxReset();
        }

        public int SetDatabasesPath(string databasesPath)
        {
            return _nativeAntivirus.SetDatabasesPath(databasesPath);
        }

        public int GetDatabasesPath(out string path)
        {
            return _nativeAntivirus.GetDatabasesPath(out path);
        }

        public int SetTemporaryFolder(string databasesPath)
        {
            return _nativeAntivirus.SetTemporaryFolder(databasesPath);
        }

        public int GetTemporaryFolder(out string folder)
        {
            return _nativeAntivirus.GetTemporaryFolder(out folder);
        }

        public int LoadMonitor(MonitorSettings settings, CallbackDelegate userCallback)
        {
            // Wraps the monitor's callback like Initialize does, so monitor events are logged the
            // same way, and each call adds another wrapper to the kept list.
            return _nativeAntivirus.LoadMonitor(settings, WrapCallback(userCallback));
        }

        public int GetMalwareCategory(string virusName, out string category)
        {
            return _nativeAntivirus.GetMalwareCategory(virusName, out category);
        }

        public int AddTrustedProcess(string imagePath, TrustedProcessFlags flags, System.IntPtr reserved)
        {
            return _nativeAntivirus.AddTrustedProcess(imagePath, flags, reserved);
        }

        public int RemoveTrustedProcess(string imagePath)
        {
            return _nativeAntivirus.RemoveTrustedProcess(imagePath);
        }

        /// <summary>
        /// The password is forwarded and not logged, because this class logs only callback traffic.
        /// </summary>
        public int RegisterPassword(uint passwordId, string password)
        {
            return _nativeAntivirus.RegisterPassword(passwordId, password);
        }

        private CallbackDelegate WrapCallback(CallbackDelegate userCallback)
        {
            // The check happens here rather than inside the lambda, so a null handler fails at
            // registration instead of at the engine's first event.
            AdvancedGuard.CheckValuesNotNull(userCallback);

            // The lambda captures userCallback, which binds each wrapper to the handler it was
            // built for. Registering the same handler twice still yields two distinct wrappers.
            CallbackDelegate wrappedCallback = (eventCode, parameter1, parameter2, objectName, virusName, objectId, monitorId, userContext)
                => Callback(eventCode, parameter1, parameter2, objectName, virusName, objectId, monitorId, userContext, userCallback);

            _wrappedDelegates.Add(wrappedCallback);

            return wrappedCallback;
        }

        private CallbackResult Callback(CallbackEventType eventCode, uint parameter1, uint parameter2, string objectName, string virusName, uint objectId, uint monitorId, System.IntPtr userContext, CallbackDelegate userCallback)
        {
            // Logged before the handler runs, so an entry exists even if the handler throws or
            // never returns. string.Format renders a null objectName or virusName as an empty
            // field, for example "virusName: ,".
            _logger.Write(EventSeverity, string.Format("Callback called: eventCode: {0}, parameter1: {1}, parameter2: {2}, objectName: {3}, virusName: {4}, objectId: {5}, monitorId: {6}, userContext: {7}", eventCode, parameter1, parameter2, objectName, virusName, objectId, monitorId, userContext));
            try
            {
                CallbackResult callbackResult = userCallback(eventCode, parameter1, parameter2, objectName, virusName, objectId, monitorId, userContext);
                // Written only when the handler returns normally; the catch below logs the other
                // path.
                _logger.Write(EventSeverity, "Callback returned: " + callbackResult);

                return callbackResult;
            }
            catch (System.Exception exception)
            {
                _logger.Write(EventSeverity, "Exception thrown in callback: " + exception);
                // A bare throw rethrows the same exception object with its original stack trace.
                // Whoever invoked the wrapper therefore sees exactly what the handler threw, with
                // nothing wrapped around it.
                throw;
            }
        }
    }
}
