using System.IO;
using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// COM class of the updater service. Out of process it traces to the settings' file; in process
  /// the host may give a logger factory.
  /// </summary>
  [ComVisible(true)]
  [Guid("DF1D1F7F-E11F-4E57-816A-D33FC7DF6E0A")]
  [ClassInterface(ClassInterfaceType.None)]
  public class UpdaterServiceFactory : IUpdaterServiceFactory {
    private readonly ILoggerFactory _loggerFactory;

    public UpdaterServiceFactory() {
    }

    public UpdaterServiceFactory(ILoggerFactory loggerFactory) {
      _loggerFactory = loggerFactory;
    }

    public object CreateUpdater(UpdaterVersion version, UpdaterServiceSettings settings) {
      var logger = _loggerFactory != null
        ? _loggerFactory.GetInstance()
        : new TracelogFileLogger(settings == null ? null : settings.TracelogFilename);
      return new UpdaterService(new UpdaterFactory(), version, logger);
    }

    /// <summary>
    /// Appends each message as a line; with no file name nothing is written.
    /// </summary>
    private sealed class TracelogFileLogger : ILogger {
      private readonly string _filename;

      public TracelogFileLogger(string filename) {
        _filename = filename;
      }

      public void Log(string message) {
        if (!string.IsNullOrEmpty(_filename)) {
          File.AppendAllText(_filename, message + System.Environment.NewLine);
        }
      }
    }
  }
}
