/*
 * Declares the contract for driving a scanning engine from managed code: setting it up, scanning
 * files, streams, byte chunks, memory and critical areas, and reading or changing queue, thread,
 * scanner, depth, callback, database, licensing and monitor settings. Every member returns an int,
 * and any data a call produces comes back through out or ref parameters or through pointers the
 * caller supplies. The scan methods share one set of arguments: priority, scanning mode, cleaning
 * mode, timeout and an opaque user context. Each scan hands back a uint object id, the same type
 * that CancelScan accepts.
 */
using System;
using System.Linq;
using System.Security;
using Enterprise.Common.Interop;

using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine.Interop.Facade
{
public interface INativeAntivirus
{
    /// <summary>
    /// The scanner count, thread count and queue length are unsigned, so a negative value cannot be
    /// passed, but nothing in the signature rules out zero.
    /// </summary>
    int Initialize(
        string tempFolder,
        string databasesPath,
        ScannerHostAndEngineType scannerHostType,
        uint outprocScannersCount,
        uint scanningThreadsCount,
        uint queueLength,
        CallbackDelegate userCallback);
        
    /// <summary>
    /// Takes the same seven arguments as Initialize, in the same order, and adds a licensing folder
    /// and an int licensing mode.
    /// </summary>
    int InitializeEx(
        string tempFolder,
        string databasesPath,
        ScannerHostAndEngineType scannerHostType,
        uint outprocScannersCount,
        uint scanningThreadsCount,
        uint queueLength,
        CallbackDelegate userCallback, 
        string licensingFolder,
        int licensingMode);

    int Uninitialize();

    /// <summary>
    /// result is an IntPtr passed by value, so the callee can only write through the pointer the
    /// caller gives it and cannot hand back a different pointer.
    /// </summary>
    int ScanFile(
        string scanFileName,
        uint scanPriority,
        ScanningMode scanningMode,
        CleaningMode cleaningMode,
        uint scanTimeout,
        IntPtr userContext,
        out uint objectId,
        IntPtr result);

    int ScanStream(
        IStream stream,
        uint scanPriority,
        ScanningMode scanningMode,
        CleaningMode cleaningMode,
        uint scanTimeout,
        IntPtr userContext,
        out uint objectId,
        IntPtr result);

    /// <summary>
    /// Only this scan takes context by ref, so the callee can read the caller's pointer and write a
    /// different one back into the same variable. chunkSize is a uint, which caps a single chunk at
    /// 4,294,967,295 bytes.
    /// </summary>
    int ScanByteStream(
        IntPtr chunk,
        uint chunkSize,
        ChunkType chunkType,
        uint scanPriority,
        ScanningMode scanningMode,
        CleaningMode cleaningMode,
        uint scanTimeout,
        IntPtr userContext,
        out uint objectId,
        ref IntPtr context,
        IntPtr result);

    int ScanMemory(
        IntPtr scanMemory,
        uint scanMemorySize,
        uint scanPriority,
        ScanningMode scanningMode,
        CleaningMode cleaningMode,
        uint scanTimeout,
        IntPtr userContext,
        out uint objectId,
        IntPtr result);

    int ScanCriticalArea(
        CriticalAreaType criticalAreaType,
        uint scanPriority,
        ScanningMode scanningMode,
        CleaningMode cleaningMode,
        uint scanTimeout,
        IntPtr userContext,
        out uint objectId,
        IntPtr result);

    /// <summary>
    /// The version comes back as two separate uint values instead of one.
    /// </summary>
    int GetVersion(
        out uint versionHigh,
        out uint versionLow);

    int GetDatabasesInfo(
        out DatabasesInfo databasesInfo);

    int ReloadDatabases();

    /// <summary>
    /// Each queue, scanner and thread setter pairs with a getter that returns the value through an
    /// out uint of the same type.
    /// </summary>
    int SetQueueLen(uint queueLength);

    int GetQueueLen(out uint queueLength);

    int SetScannersCount(uint scannersCount);

    int GetScannersCount(out uint scannersCount);

    int SetScanningThreadsCount(uint scanningThreadsCount);

    int GetScanningThreadsCount(out uint scanningThreadsCount);

    int GetLicenseInfo(
        out LicenseInfo licenseInfo);

    int WaitForAllScan();

    int CancelAllScan();

    int CancelScan(uint objectId);

    int UnloadMonitor(MonitorType monitorType);
    
    int SetMonitorSettings(
        MonitorSettings data
        );

    /// <summary>
    /// T must derive from MonitorSettings and have a public parameterless constructor, so an
    /// implementation can create a T itself before returning it through out.
    /// </summary>
    int GetMonitorSettings<T>(
        out T data
        ) where T : MonitorSettings, new();

    int EnableAutoReload(
        bool enable
        );

    int IsEnabledAutoReload(
        out bool enabled
        );

    int SetConcedeResourcesCpuLoadLevel(
        uint percent
        );

    int GetConcedeResourcesCpuLoadLevel(
        out uint percent
        );

    int FreeBuffer(
        IntPtr buffer);

    int SetMaxDepth(
        uint maxDepth);

    int GetMaxDepth(
        out uint maxDepth);

    int SetCallbackInterval(
        uint callbackInterval);

    int GetCallbackInterval(
        out uint callbackInterval);

    int SetEventFirstBytesBufferSize(
        uint bufferSize);

    int GetEventFirstBytesBufferSize(
        out uint bufferSize);

    int EnableInProgressEvents(
        bool enable);

    int IsEnabledInprogressEvents(
        out bool enabled);

    int FidBoxReset();

    int SetDatabasesPath(       
        string databasesPath
        );

    int GetDatabasesPath(
        out string path
        );

    int SetTemporaryFolder(
        string databasesPath
        );

    int GetTemporaryFolder(      
        out string folder
        );

    /// <summary>
    /// Takes full settings and a callback of its own, whereas UnloadMonitor takes only a
    /// MonitorType.
    /// </summary>
    int LoadMonitor(
        MonitorSettings settings, 
        CallbackDelegate userCallback
        );

    int GetMalwareCategory(
        string virusName,
        out string category
        );

    /// <summary>
    /// Add to trusted process list
    /// </summary>
    /// <param name="imagePath">image path of process</param>
    /// <param name="flags">flags of trust properties</param>
    /// <param name="reserved">reserved for future use</param>
    int AddTrustedProcess(string imagePath, TrustedProcessFlags flags, IntPtr reserved);

    /// <summary>
    /// Remove from trusted process list
    /// </summary>
    /// <param name="imagePath">image path removed</param>
    int RemoveTrustedProcess(string imagePath);
    
    int RegisterPassword(
        uint passwordId,
        string password);

}
}
