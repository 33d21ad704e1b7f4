/*
 * Scan task for one critical area, picked by a CriticalAreaType given at construction, rather than
 * a file. ScanTask drives the synchronous and asynchronous flow and calls ScanMethod, which
 * forwards its arguments and that area type to the native ScanCriticalArea call.
 */
using System;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal class CriticalAreaScanTask : ScanTask
  {
    #region Fields

    private readonly CriticalAreaType _criticalAreaType;

    #endregion

    #region Ctor

    public CriticalAreaScanTask(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, CriticalAreaType criticalAreaType, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
      : base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
    {
      _criticalAreaType = criticalAreaType;
    }

    #endregion

    #region Methods

    protected override int ScanMethod(uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint timeout, IntPtr context, out uint objectId, IntPtr result)
    {
      return NativeAntivirus.ScanCriticalArea(_criticalAreaType, scanPriority, scanningMode, cleaningMode, timeout, context, out objectId, result);
    }

    #endregion
  }
}
