/*
 * Exposes the static UnsafeNativeMethods entry points through the INativeAntivirus interface, so
 * code such as MemoryScanTask, whose constructor takes an INativeAntivirus, can depend on the
 * interface instead of the static class. Every member forwards its arguments unchanged, in the
 * same order, and returns the callee's int status code as is, with no checks, conversion or
 * exception mapping. The class has no fields, so any state or call order the engine needs is kept
 * behind UnsafeNativeMethods, not here.
 */
namespace Scanning.Antivirus.Engine.Interop.Facade;

using System;
using Scanning.Antivirus.Engine.Interop;

/// <summary>
/// Sealed and stateless, and every member is an explicit interface implementation, so the methods
/// can be called only through an INativeAntivirus-typed reference, not through a NativeAntivirus
/// variable.
/// </summary>
public sealed class NativeAntivirus : INativeAntivirus
{
    /// <summary>
    /// All six settings and the callback pass straight through, and the returned int is whatever
    /// UnsafeNativeMethods.Initialize returns; a failing code is not turned into an exception here.
    /// </summary>
    int INativeAntivirus.Initialize(string tempFolder, string databasesPath, ScannerHostAndEngineType scannerHostType, uint outprocScannersCount, uint scanningThreadsCount, uint queueLength, CallbackDelegate userCallback) => UnsafeNativeMethods.Initialize(tempFolder, databasesPath, scannerHostType, outprocScannersCount, scanningThreadsCount, queueLength, userCallback);

    /// <summary>
    /// Same forwarding as Initialize, with licensingFolder and licensingMode added as the last two
    /// arguments in that order.
    /// </summary>
    int INativeAntivirus.InitializeEx(string tempFolder, string databasesPath, ScannerHostAndEngineType scannerHostType, uint outprocScannersCount, uint scanningThreadsCount, uint queueLength, CallbackDelegate userCallback, string licensingFolder, int licensingMode) => UnsafeNativeMethods.InitializeEx(tempFolder, databasesPath, scannerHostType, outprocScannersCount, scanningThreadsCount, queueLength, userCallback, licensingFolder, licensingMode);

    int INativeAntivirus.Uninitialize() => UnsafeNativeMethods.Uninitialize();

    /// <summary>
    /// The callee fills objectId through the out parameter and it goes straight back to the caller;
    /// result is a raw pointer that this class neither allocates nor frees.
    /// </summary>
    int INativeAntivirus.ScanFile(string scanFileName, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, IntPtr userContext, out uint objectId, IntPtr result) => UnsafeNativeMethods.ScanFile(scanFileName, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);

    /// <summary>
    /// The stream object is handed over as is; this wrapper does not read, seek or dispose it.
    /// </summary>
    int INativeAntivirus.ScanStream(Enterprise.Common.Interop.IStream stream, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, IntPtr userContext, out uint objectId, IntPtr result) => UnsafeNativeMethods.ScanStream(stream, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);

    /// <summary>
    /// context is passed by ref, so any value the callee writes into it reaches the caller, who
    /// must pass the same variable back on a later call to keep that value.
    /// </summary>
    int INativeAntivirus.ScanByteStream(IntPtr chunk, uint chunkSize, ChunkType chunkType, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, IntPtr userContext, out uint objectId, ref IntPtr context, IntPtr result) => UnsafeNativeMethods.ScanByteStream(chunk, chunkSize, chunkType, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, ref context, result);

    /// <summary>
    /// The memory block is described by a raw pointer and a uint size; MemoryScanTask casts its int
    /// size to uint before it calls this method.
    /// </summary>
    int INativeAntivirus.ScanMemory(IntPtr scanMemory, uint scanMemorySize, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, IntPtr userContext, out uint objectId, IntPtr result) => UnsafeNativeMethods.ScanMemory(scanMemory, scanMemorySize, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);

    int INativeAntivirus.ScanCriticalArea(CriticalAreaType criticalAreaType, uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint scanTimeout, IntPtr userContext, out uint objectId, IntPtr result) => UnsafeNativeMethods.ScanCriticalArea(criticalAreaType, scanPriority, scanningMode, cleaningMode, scanTimeout, userContext, out objectId, result);

    /// <summary>
    /// Both version parts come back through out parameters; this class does not combine them into a
    /// single value.
    /// </summary>
    int INativeAntivirus.GetVersion(out uint versionHigh, out uint versionLow) => UnsafeNativeMethods.GetVersion(out versionHigh, out versionLow);

    /// <summary>
    /// The DatabasesInfo value is produced by the callee through the out parameter and returned
    /// unchanged.
    /// </summary>
    int INativeAntivirus.GetDatabasesInfo(out DatabasesInfo databasesInfo) => UnsafeNativeMethods.GetDatabasesInfo(out databasesInfo);

    int INativeAntivirus.ReloadDatabases() => UnsafeNativeMethods.ReloadDatabases();

    int INativeAntivirus.SetQueueLen(uint queueLength) => UnsafeNativeMethods.SetQueueLen(queueLength);

    int INativeAntivirus.GetQueueLen(out uint queueLength) => UnsafeNativeMethods.GetQueueLen(out queueLength);

    int INativeAntivirus.SetScannersCount(uint scannersCount) => UnsafeNativeMethods.SetScannersCount(scannersCount);

    int INativeAntivirus.GetScannersCount(out uint scannersCount) => UnsafeNativeMethods.GetScannersCount(out scannersCount);

    int INativeAntivirus.SetScanningThreadsCount(uint scanningThreadsCount) => UnsafeNativeMethods.SetScanningThreadsCount(scanningThreadsCount);

    int INativeAntivirus.GetScanningThreadsCount(out uint scanningThreadsCount) => UnsafeNativeMethods.GetScanningThreadsCount(out scanningThreadsCount);

    int INativeAntivirus.GetLicenseInfo(out LicenseInfo licenseInfo) => UnsafeNativeMethods.GetLicenseInfo(out licenseInfo);

    int INativeAntivirus.WaitForAllScan() => UnsafeNativeMethods.WaitForAllScan();

    int INativeAntivirus.CancelAllScan() => UnsafeNativeMethods.CancelAllScan();

    int INativeAntivirus.CancelScan(uint objectId) => UnsafeNativeMethods.CancelScan(objectId);

    int INativeAntivirus.UnloadMonitor(MonitorType monitorType) => UnsafeNativeMethods.UnloadMonitor(monitorType);

    int INativeAntivirus.SetMonitorSettings(MonitorSettings data) => UnsafeNativeMethods.SetMonitorSettings(data);

    /// <summary>
    /// The generic type argument is inferred from the out parameter and passed on to
    /// UnsafeNativeMethods.GetMonitorSettings, so the callee decides which T it accepts.
    /// </summary>
    int INativeAntivirus.GetMonitorSettings<T>(out T data) => UnsafeNativeMethods.GetMonitorSettings(out data);

    int INativeAntivirus.EnableAutoReload(bool enable) => UnsafeNativeMethods.EnableAutoReload(enable);

    int INativeAntivirus.IsEnabledAutoReload(out bool enabled) => UnsafeNativeMethods.IsEnabledAutoReload(out enabled);

    int INativeAntivirus.SetConcedeResourcesCpuLoadLevel(uint percent) => UnsafeNativeMethods.SetConcedeResourcesCpuLoadLevel(percent);

    int INativeAntivirus.GetConcedeResourcesCpuLoadLevel(out uint percent) => UnsafeNativeMethods.GetConcedeResourcesCpuLoadLevel(out percent);

    /// <summary>
    /// Only the pointer is forwarded; this class does not track which buffers were handed out, so
    /// the caller decides which buffer to free and when.
    /// </summary>
    int INativeAntivirus.FreeBuffer(IntPtr buffer) => UnsafeNativeMethods.FreeBuffer(buffer);

    int INativeAntivirus.SetMaxDepth(uint maxDepth) => UnsafeNativeMethods.SetMaxDepth(maxDepth);

    int INativeAntivirus.GetMaxDepth(out uint maxDepth) => UnsafeNativeMethods.GetMaxDepth(out maxDepth);

    int INativeAntivirus.SetCallbackInterval(uint callbackInterval) => UnsafeNativeMethods.SetCallbackInterval(callbackInterval);

    int INativeAntivirus.GetCallbackInterval(out uint callbackInterval) => UnsafeNativeMethods.GetCallbackInterval(out callbackInterval);

    int INativeAntivirus.SetEventFirstBytesBufferSize(uint bufferSize) => UnsafeNativeMethods.SetEventFirstBytesBufferSize(bufferSize);

    int INativeAntivirus.GetEventFirstBytesBufferSize(out uint bufferSize) => UnsafeNativeMethods.GetEventFirstBytesBufferSize(out bufferSize);

    int INativeAntivirus.EnableInProgressEvents(bool enable) => UnsafeNativeMethods.EnableInProgressEvents(enable);

    int INativeAntivirus.IsEnabledInprogressEvents(out bool enabled) => UnsafeNativeMethods.IsEnabledInprogressEvents(out enabled);

    int INativeAntivirus.FidBoxReset() => UnsafeNativeMethods.FidBoxReset();

    int INativeAntivirus.SetDatabasesPath(string databasesPath) => UnsafeNativeMethods.SetDatabasesPath(databasesPath);

    /// <summary>
    /// The path string is filled by the callee; this wrapper adds no handling for a null or empty
    /// result.
    /// </summary>
    int INativeAntivirus.GetDatabasesPath(out string path) => UnsafeNativeMethods.GetDatabasesPath(out path);

    int INativeAntivirus.SetTemporaryFolder(string databasesPath) => UnsafeNativeMethods.SetTemporaryFolder(databasesPath);

    int INativeAntivirus.GetTemporaryFolder(out string folder) => UnsafeNativeMethods.GetTemporaryFolder(out folder);

    int INativeAntivirus.LoadMonitor(MonitorSettings settings, CallbackDelegate userCallback) => UnsafeNativeMethods.LoadMonitor(settings, userCallback);

    int INativeAntivirus.GetMalwareCategory(string virusName, out string category) => UnsafeNativeMethods.GetMalwareCategory(virusName, out category);

    /// <summary>
    /// reserved is a raw pointer forwarded unchanged along with the path and flags.
    /// </summary>
    int INativeAntivirus.AddTrustedProcess(string imagePath, TrustedProcessFlags flags, IntPtr reserved) => UnsafeNativeMethods.AddTrustedProcess(imagePath, flags, reserved);

    int INativeAntivirus.RemoveTrustedProcess(string imagePath) => UnsafeNativeMethods.RemoveTrustedProcess(imagePath);

    /// <summary>
    /// The password string is forwarded unchanged under the given passwordId.
    /// </summary>
    int INativeAntivirus.RegisterPassword(uint passwordId, string password) => UnsafeNativeMethods.RegisterPassword(passwordId, password);
}
