using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// Settings of an updater service instance
  /// </summary>
  [ComVisible(true)]
  public class UpdaterServiceSettings {
    /// <summary>
    /// File the service writes its trace to when no logger factory is given
    /// </summary>
    public string TracelogFilename { get; set; }
  }
}
