/*
 * Declares a P/Invoke binding to OLE32's CoInitializeSecurity, which sets process-wide COM
 * security settings.
 */
using System;
using System.Runtime.InteropServices;
using Updater.Interop;

namespace Updater.Service {
  static class UnsafeNativeMethods {
    /// <summary>
    /// As the Capabilities flag, makes COM read security settings from the AppID passed in appId.
    /// </summary>
    public const int EOAC_APPID = 8;

    [DllImport("OLE32.DLL")]
    public static extern uint CoInitializeSecurity(ref Guid appId,
      int cAuth, IntPtr asAuthSvc, IntPtr reserved,
      uint AuthLevel, uint ImpLevel, IntPtr pAuthList,
      uint Capabilities, IntPtr reserved3);
  }
}
