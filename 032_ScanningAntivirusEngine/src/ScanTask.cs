/*
 * Runs one scan, either synchronously through Scan or asynchronously through BeginScan and
 * EndScan, leaving subclasses only the native ScanMethod call. A private TaskState guarded by
 * _locker lets a task start once. It moves from New to Synchronus or Asyncrhonus and ends in
 * Waste, and CancelScan acts according to the current state. Before each native call the task
 * subscribes and passes its subscription Id as context, so engine callbacks reach OnNotify. The
 * Result callback raises ScanResultReported and, for asynchronous scans, finishes the
 * ScanAsyncResult that EndScan waits on.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal abstract class ScanTask : ScanTaskBase, IAntivirusScanningTask
  {
    #region Fields

    private readonly object _locker = new object();
    private TaskState _state;
    private ScanAsyncResult _asyncResult;
    /// <summary>
    /// Starts with an empty handler so ResultEventHandler can raise it without a null check; the
    /// accessors below swap it with CompareExchange instead of taking a lock.
    /// </summary>
    private EventHandler<OverloadedScanEventArgs<ScanResult>> _scanResultReported = (x, y) => { };

    #endregion

    #region Ctor

    protected ScanTask(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
      : base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
    {
    }

    protected abstract int ScanMethod(uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint timeout, IntPtr context, out uint objectId, IntPtr result);

    #endregion

    #region Methods

    public event EventHandler<OverloadedScanEventArgs<ScanResult>> ScanResultReported
    {
      add
      {
        EventHandler<OverloadedScanEventArgs<ScanResult>> handler = _scanResultReported;
        EventHandler<OverloadedScanEventArgs<ScanResult>> was;

        do
        {
          was = handler;
          EventHandler<OverloadedScanEventArgs<ScanResult>> now = (EventHandler<OverloadedScanEventArgs<ScanResult>>) Delegate.Combine(was, value);
          handler = Interlocked.CompareExchange(ref _scanResultReported, now, was);
        } while(handler != was);
      }
      remove
      {
        EventHandler<OverloadedScanEventArgs<ScanResult>> handler = _scanResultReported;
        EventHandler<OverloadedScanEventArgs<ScanResult>> was;

        do
        {
          was = handler;
          EventHandler<OverloadedScanEventArgs<ScanResult>> now = (EventHandler<OverloadedScanEventArgs<ScanResult>>) Delegate.Remove(was, value);
          handler = Interlocked.CompareExchange(ref _scanResultReported, now, was);
        } while(handler != was);
      }
    }

    public ScanResult Scan()
    {
      ScanResult result;

      try
      {
        // The check and subscribe run under the lock, but the native call below does not, so
        // CancelScan can take the lock and mark the scan canceled while it runs.
        lock(_locker)
        {
          CheckIfCanStart();
          Subscribe();
          _state = TaskState.Synchronus;
        }

        using(var scanResult = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(ScanResultHolder))))
        {
          uint objectId;
          // Timeout is passed in milliseconds, so 30 seconds becomes 30000; the engine fills the
          // buffer, which is read back as a ScanResultHolder.
          Utilities.CheckOk(ScanMethod((uint)ScanPriority, ScanningMode, CleaningMode, (uint)Timeout.TotalMilliseconds, new IntPtr(Id), out objectId, scanResult.DangerousGetHandle()));
          ObjectId = (int) objectId;
          result = ((ScanResultHolder) Marshal.PtrToStructure(scanResult.DangerousGetHandle(), typeof (ScanResultHolder))).Result;
        }
      }
      finally
      {
        lock(_locker)
        {
          // Runs even when the native call throws, so the task ends in Waste and cannot be started
          // again.
          _state = TaskState.Waste;
          Unsubscribe();
        }
      }

      return result;
    }

    public virtual void CancelScan()
    {
      lock(_locker)
      {
        switch(_state)
        {
          case TaskState.Synchronus:
            // A synchronous scan is not stopped here; OnNotify answers the engine's next callback
            // with CancelAll.
            _state = TaskState.SynchronusCanceled;
            break;

          case TaskState.Asyncrhonus:
            // Asynchronous scans are canceled natively by object id, with 0 used if none was
            // recorded.
            NativeAntivirus.CancelScan((uint)(ObjectId ?? default(int)));
            _state = TaskState.AsynchronusCanceled;
            break;

          case TaskState.Waste:
            break;

          default:
            throw new InvalidOperationException("No scan has been initiated yet.");
        }
      }
    }

    public virtual IAsyncResult BeginScan(AsyncCallback asyncCallback)
    {
      ScanAsyncResult result;
      uint objectId;

      lock (_locker)
      {
        CheckIfCanStart();
        Subscribe();
        // Created before the call, as the engine can report the result before the call returns.
        result = CreateAsyncResult(0, asyncCallback);

        // No result buffer here; the result arrives through the Result callback, which finishes
        // the async result. The subscription Id is the context, letting that callback reach OnNotify.
        result.ErrorCode = ScanMethod((uint) ScanPriority, ScanningMode, CleaningMode, (uint) Timeout.TotalMilliseconds, new IntPtr(Id), out objectId, IntPtr.Zero);

        // The object id from the start call is kept so CancelScan can target this scan.
        ObjectId = (int) objectId;
        _state = TaskState.Asyncrhonus;
      }

      // A nonzero start code finishes the async result at once with Failure, so waiting in EndScan
      // does not hang, and EndScan then passes the code to CheckOk.
      if(result.ErrorCode != 0)
      {
        result.Finish(ScanResult.Failure);
      }

      return result;
    }

    public virtual ScanResult EndScan(IAsyncResult asyncResult)
    {
      ScanResult result;
      
      lock (_locker)
      {
        Guard.CheckNotNull(asyncResult, "asyncResult");
        if(_asyncResult == null)
        {
          throw new InvalidOperationException("No asynchronus operation was started");
        }

        // Only the async result created by this task's own BeginScan is accepted.
        if(!_asyncResult.Equals(asyncResult))
        {
          throw new ArgumentException("Given asyncResult if of another task instance.");
        }
      }

      if(!_asyncResult.IsCompleted)
      {
        // Blocks until Result calls Finish or the start failed; outside the lock, so CancelScan
        // can stop the scan meanwhile.
        _asyncResult.AsyncWaitHandle.WaitOne();
      }

      lock (_locker)
      {
        try
        {
          // Unsubscribing comes before the error check, so the subscription is released even when
          // CheckOk raises.
          Unsubscribe();
          Utilities.CheckOk(_asyncResult.ErrorCode);
          result = _asyncResult.Result;
        }
        finally
        {
          _state = TaskState.Waste;
          _asyncResult.Dispose();
        }
      }

      return result;
    }

    protected override void OnNotify(ScanTaskCallbackEventArgs e)
    {
      base.OnNotify(e);
      // Runs after the base dispatch, so on a canceled synchronous scan CancelAll replaces
      // whatever the handler returned.
      if(_state == TaskState.SynchronusCanceled)
      {
        e.Result = CallbackResult.CancelAll;
      }
    }

    /// <summary>
    /// Marks this method as the handler for the Result code.
    /// </summary>
    [EventHandler(CallbackEventType.Result)]
    protected CallbackResult ResultEventHandler(ScanTaskCallbackEventArgs e)
    {
      _scanResultReported(this, new OverloadedScanEventArgs<ScanResult>(e.ObjectName, (ScanResult) e.Parameter1));
      // Null for synchronous scans, which read their result from the buffer instead.
      if(_asyncResult != null)
      {
        _asyncResult.Finish((ScanResult) e.Parameter1);
      }

      return CallbackResult.Ok;
    }

    private ScanAsyncResult CreateAsyncResult(int errorCode, AsyncCallback asyncCallback)
    {
      // Stored so ResultEventHandler and EndScan can reach it; built with the current subscription
      // Id.
      _asyncResult = new ScanAsyncResult(Id, errorCode, asyncCallback);
      return _asyncResult;
    }

    private void CheckIfCanStart()
    {
      // Any state other than New throws, so each task scans at most once.
      if(_state != TaskState.New)
      {
        throw new InvalidOperationException("Can't initiate scan. Scaning has already been initiated or performed.");
      }
    }

    #endregion

    #region Inner

    private enum TaskState
    {
      New,
      Synchronus,
      Asyncrhonus,
      SynchronusCanceled,
      AsynchronusCanceled,
      Waste
    }

    #endregion
  }
}
