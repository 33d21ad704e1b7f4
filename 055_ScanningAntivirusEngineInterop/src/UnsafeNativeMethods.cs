using Enterprise.Common.Interop;

namespace Scanning.Antivirus.Engine.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    using Enterprise.Common;

    /// <summary>
    /// Native methods call proxy.
    /// </summary>
    public static class UnsafeNativeMethods
    {
        #region Public constants

        /// <summary>
        /// Maximal path lenght.
        /// </summary>
        public const int MaximalPathLength = 260;

        #endregion
        #region Public methods

        /// <summary>
        /// Initialize Anti-Virus engine.
        /// </summary>
        /// <param name="tempFolder">Folder to store temporary files.</param>
        /// <param name="databasesPath">Folder to search databases in.</param>
        /// <param name="scannerHostType">Type of scanner host.</param>
        /// <param name="outprocScannersCount">Outprocess scanners count.</param>
        /// <param name="scanningThreadsCount">Threads count.</param>
        /// <param name="queueLength">Queue length.</param>
        /// <param name="userCallback">Callback.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef01", CallingConvention = CallingConvention.StdCall)]
        public static extern int Initialize(
            [MarshalAs(UnmanagedType.LPWStr)] string tempFolder,
            [MarshalAs(UnmanagedType.LPWStr)] string databasesPath,
            [MarshalAs(UnmanagedType.I4)] ScannerHostAndEngineType scannerHostType,
            uint outprocScannersCount,
            uint scanningThreadsCount,
            uint queueLength,
            [MarshalAs(UnmanagedType.FunctionPtr)] CallbackDelegate userCallback);

        /// <summary>
        /// Initialize Anti-Virus engine.
        /// </summary>
        /// <param name="tempFolder">Folder to store temporary files.</param>
        /// <param name="databasesPath">Folder to search databases in.</param>
        /// <param name="scannerHostType">Type of scanner host.</param>
        /// <param name="outprocScannersCount">Outprocess scanners count.</param>
        /// <param name="scanningThreadsCount">Threads count.</param>
        /// <param name="queueLength">Queue length.</param>
        /// <param name="userCallback">Callback.</param>
        /// <param name="licensingFolder">Alternative folder for the licensing library.</param>
        /// <param name="licensingMode">Parameterises the activation mode based on the LicensingMode enum.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef52", CallingConvention = CallingConvention.StdCall)]
        public static extern int InitializeEx(
            [MarshalAs(UnmanagedType.LPWStr)] string tempFolder,
            [MarshalAs(UnmanagedType.LPWStr)] string databasesPath,
            ScannerHostAndEngineType scannerHostType,
            uint outprocScannersCount,
            uint scanningThreadsCount,
            uint queueLength,
            [MarshalAs(UnmanagedType.FunctionPtr)] CallbackDelegate userCallback,
            [MarshalAs(UnmanagedType.LPWStr)] string licensingFolder,
            int licensingMode);

        /// <summary>
        /// Uninitialize Anti-Virus engine.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef03", CallingConvention = CallingConvention.StdCall)]
        public static extern int Uninitialize();

        /// <summary>
        /// Scan file.
        /// </summary>
        /// <param name="scanFileName">File to scan.</param>
        /// <param name="scanPriority">Scan priority.</param>
        /// <param name="scanningMode">Scanning mode.</param>
        /// <param name="cleaningMode">Cleaning mode.</param>
        /// <param name="scanTimeout">Timeout for scanning an individual file.</param>
        /// <param name="userContext">User context.</param>
        /// <param name="objectId">Scanned object identifier.</param>
        /// <param name="result">Detection results.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef04", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int ScanFile(
            [MarshalAs(UnmanagedType.LPWStr)] string scanFileName,
            uint scanPriority,
            [MarshalAs(UnmanagedType.I4)] ScanningMode scanningMode,
            [MarshalAs(UnmanagedType.I4)] CleaningMode cleaningMode,
            uint scanTimeout,
            IntPtr userContext,
            out uint objectId,
            IntPtr result);

        /// <summary>
        /// Scan stream.
        /// </summary>
        /// <param name="stream">Address of IStream.</param>
        /// <param name="scanPriority">Scan priority.</param>
        /// <param name="scanningMode">Scanning mode.</param>
        /// <param name="cleaningMode">Cleaning mode.</param>
        /// <param name="scanTimeout">Timeout for scanning an individual file.</param>
        /// <param name="userContext">User context.</param>
        /// <param name="objectId">Scanned object identifier.</param>
        /// <param name="result">Detection results.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef06", CallingConvention = CallingConvention.StdCall)]
        public static extern int ScanStream(
            IStream stream,
            uint scanPriority,
            ScanningMode scanningMode,
            CleaningMode cleaningMode,
            uint scanTimeout,
            IntPtr userContext,
            out uint objectId,
            IntPtr result);

        /// <summary>
        /// Scan a byte stream.
        /// </summary>
        /// <param name="chunk">Chunk address.</param>
        /// <param name="chunkSize">Chunk size.</param>
        /// <param name="chunkType">Chunk type.</param>
        /// <param name="scanPriority">Scan priority.</param>
        /// <param name="scanningMode">Scanning mode.</param>
        /// <param name="cleaningMode">Cleaning mode.</param>
        /// <param name="scanTimeout">Scan timeout.</param>
        /// <param name="userContext">User context.</param>
        /// <param name="objectId">Scanned object identifier.</param>
        /// <param name="context">Context (NULL if ChunkType is Atomic or First).</param>
        /// <param name="result">Detection results.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef49", CallingConvention = CallingConvention.StdCall)]
        public static extern int ScanByteStream(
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

        /// <summary>
        /// Scan memory.
        /// </summary>
        /// <param name="scanMemory">Memory buffer.</param>
        /// <param name="scanMemorySize">Size of memory buffer.</param>
        /// <param name="scanPriority">Scan priority.</param>
        /// <param name="scanningMode">Scanning mode.</param>
        /// <param name="cleaningMode">Cleaning mode.</param>
        /// <param name="scanTimeout">Scan timeout.</param>
        /// <param name="userContext">User context defined by the user.</param>
        /// <param name="objectId">Scanned object identifier.</param>
        /// <param name="result">Detection results.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef07", CallingConvention = CallingConvention.StdCall)]
        public static extern int ScanMemory(
            IntPtr scanMemory,
            uint scanMemorySize,
            uint scanPriority,
            ScanningMode scanningMode,
            CleaningMode cleaningMode,
            uint scanTimeout,
            IntPtr userContext,
            out uint objectId,
            IntPtr result);

        /// <summary>
        /// Scan critical area of the system.
        /// </summary>
        /// <param name="criticalAreaType">Type of area to scan. Boot sector or manual boot object should be scanned with <see cref="ScanByteStream"/>.</param>
        /// <param name="scanPriority">Scan priority.</param>
        /// <param name="scanningMode">Scan mode.</param>
        /// <param name="cleaningMode">Cleaning mode.</param>
        /// <param name="scanTimeout">Scan timeout.</param>
        /// <param name="userContext">User context defined by the user.</param>
        /// <param name="objectId">Scanned object identifier.</param>
        /// <param name="result">Detection results.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef08", CallingConvention = CallingConvention.StdCall)]
        public static extern int ScanCriticalArea(
            CriticalAreaType criticalAreaType,
            uint scanPriority,
            ScanningMode scanningMode,
            CleaningMode cleaningMode,
            uint scanTimeout,
            IntPtr userContext,
            out uint objectId,
            IntPtr result);

        /// <summary>
        /// Get the version of the Anti-Virus engine.
        /// </summary>
        /// <param name="versionHigh">High part of the version number.</param>
        /// <param name="versionLow">Low part of the version number.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef11", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetVersion(out uint versionHigh, out uint versionLow);

        /// <summary>
        /// Get the statistic about installed data (virus) databases file.
        /// </summary>
        /// <param name="databasesInfo">Databases info.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef14", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDatabasesInfo(out DatabasesInfo databasesInfo);

        /// <summary>
        /// Reload virus databases.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef15", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReloadDatabases();

        /// <summary>
        /// Set queue length.
        /// The actual length of the queue will match the maximum value between the one set here and the number of scanners set with <see cref="SetScannersCount"/>.
        /// </summary>
        /// <param name="queueLength">Length of the queue.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef24", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetQueueLen(uint queueLength);

        /// <summary>
        /// Get queue length.
        /// The actual length of the queue will match the maximum value between the one set here and the number of scanners set with <see cref="SetScannersCount"/>.
        /// </summary>
        /// <param name="queueLength">Size of the queue.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef25", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetQueueLen(out uint queueLength);

        /// <summary>
        /// Set the number of scanners in wisp scanner host.
        /// </summary>
        /// <param name="scannersCount">Scanners count.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef26", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetScannersCount(uint scannersCount);

        /// <summary>
        /// Get the number of scanners in wisp scanner host.
        /// </summary>
        /// <param name="scannersCount">Scanners count.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef27", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScannersCount(out uint scannersCount);

        /// <summary>
        /// Set the number of threads doing the scanning.
        /// </summary>
        /// <param name="scanningThreadsCount">Scanning threads count.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef28", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetScanningThreadsCount(uint scanningThreadsCount);

        /// <summary>
        /// Get the number of threads doing the scanning.
        /// </summary>
        /// <param name="scanningThreadsCount">Scanning threads count.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef29", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetScanningThreadsCount(out uint scanningThreadsCount);

        /// <summary>
        /// Get license info.
        /// </summary>
        /// <param name="licenseInfo">Data to be filled by the method with last known license info.</param>
        /// <remarks>Bound to kavef05: kavef04 is ScanFile's export.</remarks>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef05", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetLicenseInfo(out LicenseInfo licenseInfo);

        /// <summary>
        /// Wait for all scanning.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef30", CallingConvention = CallingConvention.StdCall)]
        public static extern int WaitForAllScan();

        /// <summary>
        /// Cancel all scanning.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef31", CallingConvention = CallingConvention.StdCall)]
        public static extern int CancelAllScan();

        /// <summary>
        /// Cancel a given scan.
        /// </summary>
        /// <param name="objectId">ID of the object to cancel scanning for.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef32", CallingConvention = CallingConvention.StdCall)]
        public static extern int CancelScan(uint objectId);

        /// <summary>
        /// Unload the Anti-Virus monitor of the given type.
        /// </summary>
        /// <param name="monitorType">Monitor type.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef35", CallingConvention = CallingConvention.StdCall)]
        public static extern int UnloadMonitor(MonitorType monitorType);

        /// <summary>
        /// Set monitor settings.
        /// </summary>
        /// <param name="monitorType">Monitor type.</param>
        /// <param name="settings">Configuration settings. It depends on <paramref name="monitorType"/></param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef36", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetMonitorSettingsInternal(MonitorType monitorType, IntPtr settings);

        /// <summary>
        /// Get monitor settings.
        /// </summary>
        /// <param name="monitorType">Monitor type.</param>
        /// <param name="settings">Configuration settings. It depends on <paramref name="monitorType"/></param>
        /// <param name="allocStringBuffers">Allocate a string buffer.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef37", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetMonitorSettingsInternal(MonitorType monitorType, IntPtr settings, [MarshalAs(UnmanagedType.Bool)] bool allocStringBuffers);

        /// <summary>
        /// Enable autoreload.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef38", CallingConvention = CallingConvention.StdCall)]
        public static extern int EnableAutoReload(
            [MarshalAs(UnmanagedType.Bool)] bool enable);

        /// <summary>
        /// Cheks if autoreload is enabled.
        /// </summary>
        /// <param name="enabled">Autoreload eanble state.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef39", CallingConvention = CallingConvention.StdCall)]
        public static extern int IsEnabledAutoReload([MarshalAs(UnmanagedType.Bool)] out bool enabled);

        /// <summary>
        /// Set CPU load level.
        /// Percent parameter should represent acceptable level of CPU load.
        /// If this level is reached, all scanning processes yield CPU to other threads/processes.
        /// </summary>
        /// <param name="percent">Acceptable CPU load level, in percent.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef42", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetConcedeResourcesCpuLoadLevel(uint percent);

        /// <summary>
        /// Get CPU load level set with <see cref="SetConcedeResourcesCpuLoadLevel"/>.
        /// </summary>
        /// <param name="percent">Acceptable CPU load level, in percent.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef43", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetConcedeResourcesCpuLoadLevel(out uint percent);

        /// <summary>
        /// Free a buffer allocated by the engine.
        /// </summary>
        /// <param name="buffer">A pointer to buffer to free.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef48", CallingConvention = CallingConvention.StdCall)]
        public static extern int FreeBuffer(IntPtr buffer);

        /// <summary>
        /// Set maximum depth of scanning compound objects.
        /// When scanning compound (archive) object, it can contain other compound object, which,
        /// in turn, also can contain compound object and so on.
        /// </summary>
        /// <param name="maxDepth">Max depth of scanning compound objects.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef200", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetMaxDepth(uint maxDepth);

        /// <summary>
        /// Get maximum depth of scanning compound objects.
        /// </summary>
        /// <param name="maxDepth">Max depth of scanning compound objects.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef201", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMaxDepth(out uint maxDepth);

        /// <summary>
        /// Set callback processing interval.
        /// The library call callback once during this period if there are any detections.
        /// Callback is called immediately if there are no detections or errors.
        /// </summary>
        /// <param name="callbackInterval">Callback processing interval in milliseconds.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef206", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetCallbackInterval(uint callbackInterval);

        /// <summary>
        /// Get callback processing interval.
        /// </summary>
        /// <param name="callbackInterval">Callback processing interval in milliseconds.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef207", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCallbackInterval(out uint callbackInterval);

        /// <summary>
        /// Set number of first bytes sent to callback with EVENT_FIRSTBYTES event type.
        /// </summary>
        /// <param name="bufferSize">First bytes buffer size, in bytes.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef202", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetEventFirstBytesBufferSize(uint bufferSize);

        /// <summary>
        /// Get number of first bytes sent to callback with EVENT_FIRSTBYTES event type.
        /// </summary>
        /// <param name="bufferSize">First bytes buffer size, in bytes.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef203", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetEventFirstBytesBufferSize(out uint bufferSize);

        /// <summary>
        /// Enable/disable in-progress detections.
        /// This in-progress events signalizes the detection might happen in a single process
        /// separate from the Preemptive Detection Monitor. This is used when scanning
        /// a complex object, such as a compound (archive) object, which has to be unarchived first.
        /// The time of the final detection is not known until the scanning is finished.
        /// Hovewer to prevent the PDM's timeout a monitor wants to get informed that
        /// the scanning is in progress and the timeout should be extended.
        /// </summary>
        /// <param name="enable">Enables inprogress events if set to <b>true</b>.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef204", CallingConvention = CallingConvention.StdCall)]
        public static extern int EnableInProgressEvents([MarshalAs(UnmanagedType.Bool)] bool enable);

        /// <summary>
        /// Check if in progress events are enabled.
        /// </summary>
        /// <param name="enabled">Enabled if set to <b>true</b>.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef205", CallingConvention = CallingConvention.StdCall)]
        public static extern int IsEnabledInprogressEvents([MarshalAs(UnmanagedType.Bool)] out bool enabled);

        /// <summary>
        /// Reset the engine Fid box.
        /// The engine has a Fid box which holds the checksums of recently scanned objects.
        /// Every scanned object is first looked up in this box. The Fid box should be
        /// reset every time the macro database has changed.
        /// </summary>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef54", CallingConvention = CallingConvention.StdCall)]
        public static extern int FidBoxReset();

        /// <summary>
        /// Set folder to search databases in.
        /// </summary>
        /// <param name="databasesPath">Folder to search databases in.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef16", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetDatabasesPath([MarshalAs(UnmanagedType.LPWStr)] string databasesPath);

        /// <summary>
        /// Get current folder for searching databases.
        /// </summary>
        /// <param name="bufferLength">Length of static buffer for path name.</param>
        /// <param name="bufferPointer">Pointer to buffer of length <paramref name="bufferLength"/>.</param>
        /// <param name="actualDataLength">Actual buffer length to be used.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef18", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetDatabasesPathInternal(
            uint bufferLength, 
            IntPtr bufferPointer,
            out uint actualDataLength);

        /// <summary>
        /// Set folder where engine will create temporary files.
        /// </summary>
        /// <param name="databasesPath">Folder to store temporary files in.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef20", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetTemporaryFolder([MarshalAs(UnmanagedType.LPWStr)] string databasesPath);

        /// <summary>
        /// Get current temporary folder for engine.
        /// </summary>
        /// <param name="bufferLength">Length of static buffer for path name.</param>
        /// <param name="bufferPointer">Pointer to buffer of length <paramref name="bufferLength"/>.</param>
        /// <param name="newbufferLength2">Actual buffer length to be used.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef22", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetTemporaryFolderInternal(
            uint bufferLength,
            IntPtr bufferPointer,
            out uint newbufferLength2);

        /// <summary>
        /// Raw entry point that takes a pre-marshalled settings buffer; LoadMonitor builds that
        /// buffer from a MonitorSettings instance.
        /// </summary>
        [DllImport("kave8.dll", EntryPoint = "kavef33", CallingConvention = CallingConvention.StdCall)]
        private static extern int LoadMonitorInternal(
            MonitorType monitorType,
            IntPtr settings,
            CallbackDelegate userCallback);

        /// <summary>
        /// Get malware category by malware name.
        /// </summary>
        /// <param name="virusName">Malware name.</param>
        /// <param name="categoryBuffer">Malware category buffer of <paramref name="categoryBufLen"/> length.</param>
        /// <param name="categoryBufLen">Malware category buffer length, in characters, including NULL terminator.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef40", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetMalwareCategoryInternal(
            [MarshalAs(UnmanagedType.LPWStr)] string virusName,
            IntPtr categoryBuffer,
            uint categoryBufLen);

        /// <summary>
        /// Adds a process to the trusted list.
        /// </summary>
        /// <param name="imagePath">Path to process image.</param>
        /// <param name="flags">Flags that specify what part of scanning process for the specified process will be.</param>
        /// <param name="reserved">Padding.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef44", CallingConvention = CallingConvention.StdCall)]
        public static extern int AddTrustedProcess(
            [MarshalAs(UnmanagedType.LPWStr)] string imagePath, 
            TrustedProcessFlags flags,
            IntPtr reserved);

        /// <summary>
        /// Removes a process from the trusted list.
        /// </summary>
        /// <param name="imagePath">Path to process image.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef46", CallingConvention = CallingConvention.StdCall)]
        public static extern int RemoveTrustedProcess([MarshalAs(UnmanagedType.LPWStr)] string imagePath);

        /// <summary>
        /// Registers a password - to be called at the password request.
        /// </summary>
        /// <param name="passwordId">Password Identification.</param>
        /// <param name="password">Clear text password.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        [DllImport("kave8.dll", EntryPoint = "kavef51", CallingConvention = CallingConvention.StdCall)]
        public static extern int RegisterPassword(
            uint passwordId, 
            [MarshalAs(UnmanagedType.LPWStr)] string password);
        #endregion

        #region Public methods

        #region Fake methods

        /// <summary>
        /// Set monitor settings.
        /// </summary>
        /// <param name="data">Monitor settings depending on monitor type.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        public static int SetMonitorSettings(MonitorSettings data)
        {
            // Fails early, before any native memory is allocated.
            Guard.CheckNotNull(data, "data");

            // The settings are marshalled into a temporary buffer that lives only for the length
            // of the native call.
            return Utilities.CallWithMonitorSettings(
                data,
                SetMonitorSettingsInternal);
        }

        /// <summary>
        /// Get monitor settings.
        /// </summary>
        /// <param name="data">Configuration settings for the given monitor type <typeparamref name="T"/>.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        /// <remarks>
        /// This method calls the internal implementation, but also marshals the object into the
        /// returned value.
        /// </remarks>
        public static int GetMonitorSettings<T>(out T data)
            where T : MonitorSettings, new()
        {
            // A fresh instance is needed only to learn the native structure type and the monitor
            // type through reflection.
            data = new T();
            // The buffer size comes from the managed layout, so it must match what the engine
            // writes for this monitor type.
            using (var buffer = Win32Imports.CoTaskMemAlloc(
                    Marshal.SizeOf(data.NativeStructureType)))
            {
                // The flag asks the engine to allocate the string fields, so they have to be
                // released with FreeBuffer afterwards.
                var result =
                    GetMonitorSettingsInternal(data.MonitorType, buffer.DangerousGetHandle(), true);

                if (result != 0)
                {
                    return result;
                }

                // The buffer is read only when the call succeeded.
                var marshaledData =
                    Marshal.PtrToStructure(buffer.DangerousGetHandle(), data.NativeStructureType);
                // Strings are copied into managed memory at this point, before the native pointers
                // are freed below.
                data.LoadFromNativeStructure(marshaledData);

                // Free strings in the buffer
                Utilities.CleanStrings(data.NativeStructureType, buffer, UnsafeNativeMethods.FreeBuffer);

                // The native status is returned after cleanup; the out value is set in every case.
                return result;
            }
        }

        /// <summary>
        /// Get current folder to search databases in.
        /// </summary>
        /// <param name="path">Path to search databases in.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        public static int GetDatabasesPath(out string path)
        {
            // The buffer holds 260 characters plus a terminator; longer paths do not fit in this
            // call.
            return Utilities.GetStringInternal(
                UnsafeNativeMethods.GetDatabasesPathInternal,
                out path,
                (uint)UnsafeNativeMethods.MaximalPathLength);
        }

        /// <summary>
        /// Get folder to store temporary files in.
        /// </summary>
        /// <param name="folder">Folder to store temporary files in.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        public static int GetTemporaryFolder(out string folder)
        {
            // Uses the same fixed 260-character buffer as the databases path.
            return Utilities.GetStringInternal(
                UnsafeNativeMethods.GetTemporaryFolderInternal,
                out folder,
                (uint)UnsafeNativeMethods.MaximalPathLength);
        }

        /// <summary>
        /// Load monitor and create detached scanning thread.
        /// </summary>
        /// <param name="settings">Monitor settings.</param>
        /// <param name="userCallback">The callback.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        public static int LoadMonitor(MonitorSettings settings, CallbackDelegate userCallback)
        {
            // The delegate is handed to native code; the caller must keep it referenced for as
            // long as the monitor runs, or it may be collected.
            Guard.CheckNotNull(settings, "settings");
            return Utilities.CallWithMonitorSettings(
                settings, 
                (monitorType, monitorSettings) =>
                    {
                        // The closure adds the callback, which the shared helper's signature has
                        // no slot for.
                        return UnsafeNativeMethods.LoadMonitorInternal(
                            monitorType,
                            monitorSettings,
                            userCallback);
                    });
        }

        /// <summary>
        /// Get category of a malware by it's name.
        /// </summary>
        /// <param name="virusName">Malware name.</param>
        /// <param name="category">Returned malware category.</param>
        /// <returns>Returns zero if succeeded. Any other value is an error code otherwise.</returns>
        public static int GetMalwareCategory(string virusName, out string category)
        {
            // Allocates 261 UTF-16 characters, that is 522 bytes, so the category and its
            // terminator fit.
            using (var categoryBuffer =
                Win32Imports.CoTaskMemAlloc((UnsafeNativeMethods.MaximalPathLength + 1) * 2))
            {
                var result =
                    UnsafeNativeMethods.GetMalwareCategoryInternal(
                        virusName, 
                        categoryBuffer.DangerousGetHandle(),
                        (uint)UnsafeNativeMethods.MaximalPathLength);
                // Read even when the call fails, so the category may be empty or unset content.
                category = Marshal.PtrToStringUni(categoryBuffer.DangerousGetHandle());
                return result;
            }
        }

        #endregion
        #endregion
    }
}
