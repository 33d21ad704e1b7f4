using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// Version of updater software
  /// </summary>
  [ComVisible(true)]
  public enum UpdaterVersion {
    /// <summary>
    /// Not updated
    /// </summary>
    None,
    /// <summary>
    /// Version 1
    /// </summary>
    Version1,
    /// <summary>
    /// Version 3
    /// </summary>
    Three
  }
}
