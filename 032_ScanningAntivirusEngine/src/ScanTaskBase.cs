/*
 * Shared base for scan tasks: stores the scan settings and manages the task's subscription with an
 * IEventSubscriber. Subscribe registers Notify and records the returned Id, which derived tasks
 * pass to native calls as context and later release with Unsubscribe, so Subscribe must run before
 * the native call. Incoming callbacks go through OnNotify, which sets the event's result from the
 * handler registered for its code in the inherited _eventHandlers, or raises UnknownEventOccured
 * when there is none.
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
  internal abstract class ScanTaskBase : ScanningEventsBase
  {
    #region Fields

    private readonly IEventSubscriber _subscriber;
    private EventHandler<DataEventArgs<int>> _unknownEventOccured = (x, y) => { };

    #endregion

    #region Ctor

    protected ScanTaskBase(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
      : base(nativeAntivirus)
    {
      _subscriber = Guard.GetNotNull(subscriber, "subscriber");

      ScanPriority = scanPriority;
      Timeout = timeout;
      CleaningMode = cleaningMode;
      ScanningMode = scanningMode;
    }

    #endregion

    #region Methods

    protected void Subscribe()
    {
      // Each call replaces Id, so Unsubscribe releases only the latest subscription.
      Id = _subscriber.Subscribe(Notify);
    }

    protected void Unsubscribe()
    {
      _subscriber.Unsubscribe(Id);
    }

    private void Notify(ScanTaskCallbackEventArgs e)
    {
      OnNotify(e);
    }

    protected virtual void OnNotify(ScanTaskCallbackEventArgs e)
    {
      if(_eventHandlers.ContainsKey(e.EventCode))
      {
        e.Result = _eventHandlers[e.EventCode](e);
      }
      else
      {
        // With no handler, e.Result keeps whatever value the event args were created with.
        _unknownEventOccured(this, new DataEventArgs<int>((int)e.EventCode));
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

        do
        {
          was = handler;
          EventHandler<DataEventArgs<int>> now = (EventHandler<DataEventArgs<int>>) Delegate.Combine(was, value);
          handler = Interlocked.CompareExchange(ref _unknownEventOccured, now, was);
        } while(handler != was);
      }
      remove
      {
        EventHandler<DataEventArgs<int>> handler = _unknownEventOccured;
        EventHandler<DataEventArgs<int>> was;

        do
        {
          was = handler;
          EventHandler<DataEventArgs<int>> now = (EventHandler<DataEventArgs<int>>) Delegate.Remove(was, value);
          handler = Interlocked.CompareExchange(ref _unknownEventOccured, now, was);
        } while(handler != was);
      }
    }

    #endregion

    #region Properties

    public int Id { get; private set; }

    /// <summary>
    /// Null until a scan call returns the engine's object id.
    /// </summary>
    public int? ObjectId { get; protected set; }

    protected int ScanPriority { get; private set; }

    protected TimeSpan Timeout { get; private set; }

    protected CleaningMode CleaningMode { get; private set; }

    protected ScanningMode ScanningMode { get; private set; }

    #endregion

    #region Inner

    /// <summary>
    /// Single-field sequential struct matching the unmanaged result buffer, so Marshal.SizeOf gives
    /// its allocation size and PtrToStructure reads the ScanResult back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    protected struct ScanResultHolder
    {
      public ScanResult Result;
    }

    #endregion
  }
}
