using System;
using System.Threading;
using Enterprise.Common;
using Updater.Interop;

namespace Updater.Service {
  /// <summary>
  /// Runs one update of the updater engine on a thread of its own and answers polls about it.
  /// Version1 tells that there was nothing to update by the result code, Three by the status.
  /// </summary>
  internal sealed class UpdaterService : IUpdaterService, IBasesSet, IBasesWorkingSet {
    private readonly IUpdaterFactory _engineFactory;
    private readonly UpdaterVersion _version;
    private readonly ILogger _logger;
    private IUpdater _updater;
    private Thread _thread;
    private ResultCode _result;

    public UpdaterService(IUpdaterFactory engineFactory, UpdaterVersion version, ILogger logger) {
      _engineFactory = Guard.GetNotNull(engineFactory, "engineFactory");
      _version = version;
      _logger = Guard.GetNotNull(logger, "logger");
    }

    public IBasesWorkingSet WorkingSet {
      get { return this; }
    }

    public void InitiateUpdate(ApplicationSettings applicationSettings, UpdateSettings updateSettings) {
      Guard.CheckNotNull(updateSettings, "updateSettings");
      // Only one update may run at a time, but a finished thread may be replaced by a new one.
      Guard.CheckTrue(_thread == null || !_thread.IsAlive, "An update is in progress.");

      _updater = _engineFactory.CreateUpdater(applicationSettings);
      _logger.Log("Update started in " + applicationSettings.WorkingDirectory);
      // _result is written on this thread, and Poll reads it only once IsAlive has turned false.
      _thread = new Thread(() => {
        _result = _updater.Update(updateSettings);
        _logger.Log(string.Format("Update finished: {0}, {1} files", _result, _updater.DownloadedFiles));
      }) { IsBackground = true };
      _thread.Start();
    }

    public PollResult Poll() {
      // No update has started yet, so every field keeps its default.
      if (_thread == null) {
        return new PollResult();
      }
      if (_thread.IsAlive) {
        return new PollResult { UpdateStatus = OperationStatus.Active, Percentage = _updater.Percentage };
      }

      // A success that downloaded no files counts as nothing to update. On version Three the
      // status says so, and on other versions the result code does.
      var nothingDownloaded = _result == ResultCode.NoError && _updater.DownloadedFiles == 0;
      return new PollResult {
        UpdateStatus = GetStatus(nothingDownloaded),
        UpdateResultRaw = nothingDownloaded && _version != UpdaterVersion.Three ? ResultCode.NothingToUpdate : _result,
        Percentage = _updater.Percentage
      };
    }

    public void CancelUpdate() {
      // This does nothing before the first update and may reach an updater that has already
      // finished.
      if (_updater != null) {
        _updater.Cancel();
      }
    }

    public bool CheckLocalBases(ApplicationSettings applicationSettings) {
      // Each check builds its own updater and disposes of it at once, apart from the one running
      // the update.
      using (var updater = _engineFactory.CreateUpdater(applicationSettings)) {
        return updater.Working.CheckLocalBases();
      }
    }

    public DateTime GetUpdateDate(ApplicationSettings applicationSettings) {
      using (var updater = _engineFactory.CreateUpdater(applicationSettings)) {
        return updater.Working.GetUpdateDate();
      }
    }

    public string[] GetBlacklistFiles(ApplicationSettings applicationSettings) {
      using (var updater = _engineFactory.CreateUpdater(applicationSettings)) {
        return updater.Working.GetBlacklistFiles();
      }
    }

    private OperationStatus GetStatus(bool nothingDownloaded) {
      switch (_result) {
        case ResultCode.NoError:
          return nothingDownloaded && _version == UpdaterVersion.Three ? OperationStatus.NothingToUpdate : OperationStatus.Ok;
        case ResultCode.CantLoadDownloadManifest:
          return OperationStatus.NetworkError;
        default:
          return OperationStatus.OtherError;
      }
    }
  }
}
