/*
 * File monitor: a Monitor over FileMonitorSettings that adds no behaviour of its own and is
 * exposed as IFileMonitor.
 */
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal class FileMonitor : Monitor<FileMonitorSettings>, IFileMonitor
  {
    #region Ctor

    public FileMonitor(INativeAntivirus nativeAntivirus, FileMonitorSettings settings)
      : base(nativeAntivirus, settings)
    {
    }

    #endregion
  }
}
