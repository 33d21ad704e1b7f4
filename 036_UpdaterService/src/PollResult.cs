using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// State of the update as one poll sees it
  /// </summary>
  [ComVisible(true)]
  public class PollResult {
    public OperationStatus UpdateStatus { get; set; }

    public OperationStatus RetranslationStatus { get; set; }

    /// <summary>
    /// The engine's own code, except that Poll reports NothingToUpdate instead of NoError on
    /// versions other than Three.
    /// </summary>
    public Updater.Interop.ResultCode UpdateResultRaw { get; set; }

    public int Percentage { get; set; }

    public override string ToString() {
      return string.Format("UpdateStatus={0}, RetranslationStatus={1}, UpdateResultRaw={2}, Percentage={3}",
        UpdateStatus, RetranslationStatus, UpdateResultRaw, Percentage);
    }
  }
}
