/*
 * Loads a native monitor at construction, handing it a callback, and turns the monitor's callbacks
 * into .NET events. Each callback is wrapped in ScanTaskCallbackEventArgs and dispatched through
 * the inherited _eventHandlers table by event code. A Result callback raises ScanResultReported,
 * and a code with no handler raises UnknownEventOccured. Settings are read and written through the
 * native engine, and Dispose unloads the monitor type selected by the settings type T.
 */
using System;
using System.Threading;
using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal class Monitor<T> : ScanningEventsBase
    where T : MonitorSettings, new()
  {
    #region Events
    
    public event EventHandler<OverloadedScanEventArgs<ScanResult>> ScanResultReported = (x, y) => { };

    private EventHandler<DataEventArgs<int>> _unknownEventOccured = (x, y) => { };

    #endregion

    #region Fields

    /// <summary>
    /// Held in a field so the delegate given to LoadMonitor stays referenced for as long as the
    /// monitor object lives.
    /// </summary>
    private readonly CallbackDelegate _callback;
    private bool _disposed;

    #endregion

    #region Ctor

    public Monitor(INativeAntivirus nativeAntivirus, MonitorSettings settings)
      :base(nativeAntivirus)
    {
      _callback = CallbackHandler;
      Utilities.CheckOk(NativeAntivirus.LoadMonitor(settings, _callback));
    }

    #endregion

    #region Methods
    
    [EventHandler(CallbackEventType.Result)]
    protected CallbackResult ResultEventHandler(ScanTaskCallbackEventArgs e)
    {
      // Parameter1 of a Result callback carries the verdict, cast to ScanResult.
      ScanResultReported(this, new OverloadedScanEventArgs<ScanResult>(e.ObjectName, (ScanResult)e.Parameter1));
      return CallbackResult.Ok;
    }

    #endregion

    #region Properties

    public T Settings
    {
      get { return Utilities.Get<T>(NativeAntivirus.GetMonitorSettings<T>); }
      set
      {
        Guard.CheckNotNull(value, "value");
        Utilities.Set(value, NativeAntivirus.SetMonitorSettings);
      }
    }

    #endregion

    #region IUnknownEvent Members

    public event EventHandler<DataEventArgs<int>> UnknownEventOccured
    {
      add
      {
        EventHandler<DataEventArgs<int>> handler = _unknownEventOccured;
        EventHandler<DataEventArgs<int>> was;

        // Lock-free add: if another thread changed the field between the read and CompareExchange,
        // the loop retries with the value it found.
        do
        {
          was = handler;
          EventHandler<DataEventArgs<int>> now = (EventHandler<DataEventArgs<int>>)Delegate.Combine(was, value);
          handler = Interlocked.CompareExchange(ref _unknownEventOccured, now, was);
        } while (handler != was);
      }
      remove
      {
        EventHandler<DataEventArgs<int>> handler = _unknownEventOccured;
        EventHandler<DataEventArgs<int>> was;

        do
        {
          was = handler;
          EventHandler<DataEventArgs<int>> now = (EventHandler<DataEventArgs<int>>)Delegate.Remove(was, value);
          handler = Interlocked.CompareExchange(ref _unknownEventOccured, now, was);
        } while (handler != was);
      }
    }

    #endregion

    #region Methods

    private CallbackResult CallbackHandler(CallbackEventType eventCode, uint param1, uint param2, string objectName,
                                            string virusName, uint objectId, uint monitorId, IntPtr userContext)
    {
      var e = new ScanTaskCallbackEventArgs(eventCode, param1, param2, objectName, virusName, objectId, monitorId, userContext);

      if(_eventHandlers.ContainsKey(eventCode))
      {
        // The handler's return value goes straight back to the native caller.
        return _eventHandlers[eventCode](e);
      }

      _unknownEventOccured(this, new DataEventArgs<int>((int)eventCode));
      return e.Result;
    }

    public void Dispose()
    {
      if(_disposed)
      {
        return;
      }

      // Set before unloading so a repeated Dispose returns early and the monitor is unloaded only
      // once.
      _disposed = true;
      NativeAntivirus.UnloadMonitor(MonitorSettings.GetMonitorType(typeof(T)));
    }

    #endregion
  }
}
