using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// Receives the trace of the updater service, one message a call.
  /// </summary>
  [ComVisible(true)]
  public interface ILogger {
    void Log(string message);
  }

  /// <summary>
  /// Gives the updater service its logger.
  /// </summary>
  [ComVisible(true)]
  public interface ILoggerFactory {
    ILogger GetInstance();
  }
}
