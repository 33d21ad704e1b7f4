/*
 * Wraps a native antivirus interface as a managed engine. Both constructors hand the native side
 * one callback delegate, and most properties forward to native getters and setters through
 * Utilities helpers. The factory methods below give scan tasks and monitors the same native
 * object. Native callbacks arrive in CallbackHandler, which sends each event code either to a
 * handler in _eventMap, filled by Utilities.PopulateEventMap with this instance, or to the
 * TaskEventManager shared by every scan task. Database reload events are raised both by
 * ReloadBases and by native callbacks, and Dispose uninitializes the native engine once.
 */
using Enterprise.Common;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

using System;
using System.Collections.Generic;

namespace Scanning.Antivirus.Engine
{
	internal class AntivirusEngine : IAntivirusEngine
	{
		private readonly TrustedProcessCollection _trustedProcessList;
		/// <summary>
		/// The delegate passed to native Initialize is kept in a field, so it stays reachable for
		/// as long as this engine object does.
		/// </summary>
		private readonly Scanning.Antivirus.Engine.Interop.CallbackDelegate _callback;

		/// <summary>
		/// These backing delegates start as empty lambdas, so they can be invoked without a null
		/// check. The add and remove accessors below only add or remove subscribers on top of the
		/// no-op, so these fields never become null through them.
		/// </summary>
		private EventHandler DatabasesReloadingImpl = (x, y) => {};
		private EventHandler DatabasesReloadedImpl = (x, y) => {};
		private EventHandler<DataEventArgs<int>> UnknownEventOccuredImpl = (x, y) => {};

		/// <summary>
		/// Keys are callback event codes handled by this engine itself; any code missing from the
		/// map goes to _eventManager instead.
		/// </summary>
		private readonly Dictionary<CallbackEventType, NativeEventHandlerDelegate> _eventMap = new Dictionary<CallbackEventType, NativeEventHandlerDelegate>();
		/// <summary>
		/// Every scan task created below receives this same instance, and CallbackHandler notifies
		/// it for unmapped event codes.
		/// </summary>
		private readonly TaskEventManager _eventManager = new TaskEventManager();

		public AntivirusEngine(INativeAntivirus nativeAntivirus, string tempFolder, string databasePath, ScannerHostAndEngineType scannerHostType, int outprocScannerCount, int scanningThreadsCount, int queueLength)
		{
			NativeAntivirus = Guard.GetNotNull(nativeAntivirus, "nativeAntivirus");
			// _callback starts null, so this simply stores CallbackHandler; it must be set before
			// Initialize receives it.
			_callback += CallbackHandler;

			_trustedProcessList = new TrustedProcessCollection(NativeAntivirus);

			// The map is filled before Initialize hands the callback to native code, so
			// CallbackHandler has its entries from the first callback it can receive.
			Utilities.PopulateEventMap(this, _eventMap);

			// The lambda reads UnknownEventOccuredImpl when it runs, not when it is attached, so
			// subscribers added later through UnknownEventOccured are still reached.
			_eventManager.UnknownEventOccured += (sender, e) => UnknownEventOccuredImpl(sender, e);

			// The counts are cast to uint without a range check, so a negative value wraps: -1
			// becomes 4294967295.
			Utilities.CheckOk(
				NativeAntivirus.Initialize(
					tempFolder,
					databasePath,
					scannerHostType,
					(uint)outprocScannerCount,
					(uint)scanningThreadsCount,
					(uint)queueLength,
					_callback
				)
			);
		}

		/// <summary>
		/// Same setup as the constructor above, but it calls InitializeEx, which also takes a
		/// licensing folder and the licensing mode as an int; AntivirusEngineFactory uses this
		/// overload.
		/// </summary>
		public AntivirusEngine(INativeAntivirus nativeAntivirus, string tempFolder, string databasePath, ScannerHostAndEngineType scannerHostType, int outprocScannerCount, int scanningThreadsCount, int queueLength, string licensingFolder, LicensingMode licensingMode)
		{
			NativeAntivirus = Guard.GetNotNull(nativeAntivirus, "nativeAntivirus");
			_callback += CallbackHandler;

			_trustedProcessList = new TrustedProcessCollection(NativeAntivirus);

			Utilities.PopulateEventMap(this, _eventMap);

			_eventManager.UnknownEventOccured += (sender, e) => UnknownEventOccuredImpl(sender, e);

			Utilities.CheckOk(
				NativeAntivirus.InitializeEx(
					tempFolder,
					databasePath,
					scannerHostType,
					(uint)outprocScannerCount,
					(uint)scanningThreadsCount,
					(uint)queueLength,
					_callback,
					licensingFolder,
					(int)licensingMode
				)
			);
		}

		public INativeAntivirus NativeAntivirus { get; private set; }
		public bool Disposed { get; private set; }

		public VersionInfo Version
		{
			get
			{
				uint major, minor;
				Utilities.CheckOk(NativeAntivirus.GetVersion(out major, out minor));
				// Each native word packs two 16-bit parts, high half first; for example major
				// 0x00080002 gives 8 and 2.
				return new VersionInfo(((major & 0xFFFF0000) >> 16), (major & 0x0000FFFF), ((minor & 0xFFFF0000) >> 16), (minor & 0x0000FFFF));
			}
		}

		public LicenseInfo LicenseInfo
		{
			get { return Utilities.Get<LicenseInfo>(NativeAntivirus.GetLicenseInfo); }
		}

		public string TempFolder
		{
			get { return Utilities.Get<string>(NativeAntivirus.GetTemporaryFolder); }
			set
			{
				Guard.CheckNotNull(value, "value");
				Utilities.Set(value, NativeAntivirus.SetTemporaryFolder);
			}
		}

		public int ThreadCount
		{
			get { return Utilities.GetInt(NativeAntivirus.GetScanningThreadsCount); }
			set { Utilities.SetInt(value, NativeAntivirus.SetScanningThreadsCount); }
		}

		public int ScannersCount
		{
			get { return Utilities.GetInt(NativeAntivirus.GetScannersCount); }
			set { Utilities.SetInt(value, NativeAntivirus.SetScannersCount); }
		}

		public int MaxDepth
		{
			get { return Utilities.GetInt(NativeAntivirus.GetMaxDepth); }
			set
			{
				// Unlike the other setters, this casts to uint itself; a negative depth wraps, so
				// -1 is sent as 4294967295.
				uint native = (uint)value;
				Utilities.CheckOk(NativeAntivirus.SetMaxDepth(native));
			}
		}

		public bool ProgressEventsEnabled
		{
			get { return Utilities.Get<bool>(NativeAntivirus.IsEnabledInprogressEvents); }
			set { Utilities.Set(value, NativeAntivirus.EnableInProgressEvents); }
		}

		public int FirstBytesBufferSize
		{
			get { return Utilities.GetInt(NativeAntivirus.GetEventFirstBytesBufferSize); }
			set { Utilities.SetInt(value, NativeAntivirus.SetEventFirstBytesBufferSize); }
		}

		public TimeSpan ProgressCallbackInterval
		{
			get
			{
				// The native interval is in milliseconds; for example 500 becomes a TimeSpan of
				// half a second.
				return Utilities.Get(NativeAntivirus.GetCallbackInterval, (uint value) => new TimeSpan(0, 0, 0, 0, (int)value));
			}
			set
			{
				// The fractional part is dropped by the int cast: 1.9 ms is sent as 1.
				Utilities.SetInt((int)value.TotalMilliseconds, NativeAntivirus.SetCallbackInterval);
			}
		}

		public int ConcedeResourcesCpuLoadLevel
		{
			get { return Utilities.GetInt(NativeAntivirus.GetConcedeResourcesCpuLoadLevel); }
			set { Utilities.SetInt(value, NativeAntivirus.SetConcedeResourcesCpuLoadLevel); }
		}

		public ICollection<TrustedProcess> TrustedProcesses { get { return _trustedProcessList; } }

		public void Dispose()
		{
			// Disposed is set before Uninitialize runs, so a second call returns early even if the
			// first Uninitialize throws. Only this method reads Disposed.
			if (!Disposed)
			{
				Disposed = true;
				NativeAntivirus.Uninitialize();
			}
		}

		public int QueueLength
		{
			get { return Utilities.GetInt(NativeAntivirus.GetQueueLen); }
			set { Utilities.SetInt(value, NativeAntivirus.SetQueueLen); }
		}


		/// <summary>
		/// Each task gets the shared native object and _eventManager, which CallbackHandler
		/// notifies for event codes not in _eventMap.
		/// </summary>
		public IAntivirusScanningTask CreateScanComStreamTask(IStream stream, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			return new ComStreamScanTask(NativeAntivirus, _eventManager, stream, scanPriority, timeout, cleaningMode, scanningMode);
		}

		public IAntivirusScanningTask CreateScanFileTask(string filePath, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			return new FileScanTask(NativeAntivirus, _eventManager, filePath, scanPriority, timeout, cleaningMode, scanningMode);
		}

		public IAntivirusScanningTask CreateScanCriticalAreaTask(CriticalAreaType criticalArea, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			return new CriticalAreaScanTask(NativeAntivirus, _eventManager, criticalArea, scanPriority, timeout, cleaningMode, scanningMode);
		}

		public IAntivirusScanningTask CreateScanMemoryTask(IntPtr pointer, int size, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			return new MemoryScanTask(NativeAntivirus, _eventManager, pointer, size, scanPriority, timeout, cleaningMode, scanningMode);
		}

		public IAntivirusScanChunkTask CreateScanChunksTask(int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			return new ChunksScanTask(NativeAntivirus, _eventManager, scanPriority, timeout, cleaningMode, scanningMode);
		}

		/// <summary>
		/// Monitors receive only the native object and their settings, not the event manager.
		/// </summary>
		public IFileMonitor CreateFileMonitor(FileMonitorSettings settings)
		{
			return new FileMonitor(NativeAntivirus, settings);
		}

		public IWebMonitor CreateWebMonitor(WebMonitorSettings settings)
		{
			return new WebMonitor(NativeAntivirus, settings);
		}

		public ISmtpMonitor CreateSmtpMonitor(SmtpMonitorSettings settings)
		{
			return new SmtpMonitor(NativeAntivirus, settings);
		}

		public IPop3Monitor CreatePop3Monitor(Pop3MonitorSettings settings)
		{
			return new Pop3Monitor(NativeAntivirus, settings);
		}

		public IPdmMonitor CreatePdmMonitor(PdmMonitorSettings settings)
		{
			return new PdmMonitor(NativeAntivirus, settings);
		}

		public string DatabasesPath
		{
			get { return Utilities.Get<string>(NativeAntivirus.GetDatabasesPath); }
			set { Utilities.Set(Guard.GetNotNull(value, "value"), NativeAntivirus.SetDatabasesPath); }
		}

		public int NumberOfRecord
		{
			// The database record count is NumberOfViruses, cast from the native value to int.
			get { return Utilities.Get(NativeAntivirus.GetDatabasesInfo, (DatabasesInfo info) => (int)info.NumberOfViruses); }
		}

		public DateTime BasesIssueDate
		{
			// The DateTime constructor throws ArgumentOutOfRangeException if native data holds an
			// impossible field, such as month 0.
			get { return Utilities.Get(NativeAntivirus.GetDatabasesInfo, (DatabasesInfo info) => new DateTime((int)info.LastUpdateYear, (int)info.LastUpdateMonth, (int)info.LastUpdateDay, (int)info.LastUpdateHour, (int)info.LastUpdateMinute, (int)info.LastUpdateSecond)); }
		}

		public bool AutomaticReloadEnabled
		{
			get { return Utilities.Get<bool>(NativeAntivirus.IsEnabledAutoReload); }
			set { Utilities.Set(value, NativeAntivirus.EnableAutoReload); }
		}

		public string GetCategory(string threatName)
		{
			// The lambda binds threatName so that GetMalwareCategory fits the out-parameter shape
			// Utilities.Get expects.
			return Utilities.Get((out string result) => NativeAntivirus.GetMalwareCategory(threatName, out result));
		}

		public void ReloadBases()
		{
			// A manual reload raises both events here, and the engine may also report
			// ReloadDatabasesStarted and ReloadDatabasesFinished through the callback, so
			// subscribers can see each event twice. If ReloadDatabases fails, DatabasesReloaded is
			// not raised.
			DatabasesReloadingImpl(this, EventArgs.Empty);

			Utilities.CheckOk(NativeAntivirus.ReloadDatabases());

			DatabasesReloadedImpl(this, EventArgs.Empty);
		}

		/// <summary>
		/// Add and remove use a compare-exchange loop. Each pass reads the current delegate, builds
		/// the combined or reduced one, and stores it only if the field has not changed since the
		/// read; otherwise it retries with the newer value. This way concurrent subscribers do not
		/// overwrite each other's changes.
		/// </summary>
		public event EventHandler DatabasesReloading
		{
			add
			{
				EventHandler initial;
				EventHandler temp = DatabasesReloadingImpl;
				do
				{
					initial = temp;
					EventHandler desired = initial + value;
					temp = System.Threading.Interlocked.CompareExchange(ref DatabasesReloadingImpl, desired, initial);
				}
				while (temp != initial);
			}
			remove
			{
				EventHandler initial;
				EventHandler temp = DatabasesReloadingImpl;
				do
				{
					initial = temp;
					EventHandler desired = initial - value;
					temp = System.Threading.Interlocked.CompareExchange(ref DatabasesReloadingImpl, desired, initial);
				}
				while (temp != initial);
			}
		}

		/// <summary>
		/// Same lock-free compare-exchange pattern as DatabasesReloading.
		/// </summary>
		public event EventHandler DatabasesReloaded
		{
			add
			{
				EventHandler initial;
				EventHandler temp = DatabasesReloadedImpl;
				do
				{
					initial = temp;
					EventHandler desired = initial + value;
					temp = System.Threading.Interlocked.CompareExchange(ref DatabasesReloadedImpl, desired, initial);
				}
				while (temp != initial);
			}
			remove
			{
				EventHandler initial;
				EventHandler temp = DatabasesReloadedImpl;
				do
				{
					initial = temp;
					EventHandler desired = initial - value;
					temp = System.Threading.Interlocked.CompareExchange(ref DatabasesReloadedImpl, desired, initial);
				}
				while (temp != initial);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern; this event is fed by the _eventManager subscription made
		/// in the constructors.
		/// </summary>
		public event EventHandler<DataEventArgs<int>> UnknownEventOccured
		{
			add
			{
				EventHandler<DataEventArgs<int>> initial;
				EventHandler<DataEventArgs<int>> temp = UnknownEventOccuredImpl;
				do
				{
					initial = temp;
					EventHandler<DataEventArgs<int>> desired = initial + value;
					temp = System.Threading.Interlocked.CompareExchange(ref UnknownEventOccuredImpl, desired, initial);
				}
				while (temp != initial);
			}
			remove
			{
				EventHandler<DataEventArgs<int>> initial;
				EventHandler<DataEventArgs<int>> temp = UnknownEventOccuredImpl;
				do
				{
					initial = temp;
					EventHandler<DataEventArgs<int>> desired = initial - value;
					temp = System.Threading.Interlocked.CompareExchange(ref UnknownEventOccuredImpl, desired, initial);
				}
				while (temp != initial);
			}
		}

		/// <summary>
		/// Tagged with ReloadDatabasesStarted and always answers Ok to the native side.
		/// </summary>
		[EventHandler(CallbackEventType.ReloadDatabasesStarted)]
		protected CallbackResult BasesReloadingStartedEventHandler(ScanTaskCallbackEventArgs e)
		{
			DatabasesReloadingImpl(this, EventArgs.Empty);
			return CallbackResult.Ok;
		}

		/// <summary>
		/// Tagged with ReloadDatabasesFinished and always answers Ok to the native side.
		/// </summary>
		[EventHandler(CallbackEventType.ReloadDatabasesFinished)]
		protected CallbackResult BasesReloadingFinishedEventHandler(ScanTaskCallbackEventArgs e)
		{
			DatabasesReloadedImpl(this, EventArgs.Empty);
			return CallbackResult.Ok;
		}

		/// <summary>
		/// Packs the raw native arguments into one args object. A mapped event code returns its
		/// handler's result to the native side. Any other code is passed to _eventManager, and
		/// whatever args.Result holds after Notify returns goes back to native code.
		/// </summary>
		private CallbackResult CallbackHandler(CallbackEventType eventCode, uint param1, uint param2, string objectName, string virusName, uint objectId, uint monitorId, IntPtr userContext)
		{
			var args = new ScanTaskCallbackEventArgs(eventCode, param1, param2, objectName, virusName, objectId, monitorId, userContext);

			if (_eventMap.ContainsKey(eventCode))
			{
				return _eventMap[eventCode](args);
			}
			else
			{
				_eventManager.Notify(this, args);
				return args.Result;
			}
		}
	}
}
