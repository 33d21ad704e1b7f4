/*
 * Scan task for one file path. ScanTask runs the scan flow and calls ScanMethod, which forwards
 * the stored path and the given arguments to the native ScanFile call.
 */
using System;
using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal class FileScanTask : ScanTask
  {
    #region Fields

    private readonly string _filePath;

    #endregion

    #region Ctor

    public FileScanTask(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, string filePath, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
      : base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
    {
      // A null path throws here, at construction, so it never reaches the native call.
      _filePath = Guard.GetNotNull(filePath, "filePath");
    }

    #endregion

    #region Methods

    protected override int ScanMethod(uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint timeout, IntPtr context, out uint objectId, IntPtr result)
    {
      // Passes the context and result buffer through unchanged; the result buffer is zero for
      // background scans.
      return NativeAntivirus.ScanFile(_filePath, scanPriority, scanningMode, cleaningMode, timeout, context, out objectId, result);
    }

    #endregion
  }
}
