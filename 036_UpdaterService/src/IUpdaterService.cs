using System;
using System.Runtime.InteropServices;

namespace Updater.Service {
  /// <summary>
  /// An update runs in the service after InitiateUpdate; Poll reports it until it leaves Active.
  /// </summary>
  [ComVisible(true)]
  public interface IUpdaterService {
    void InitiateUpdate(ApplicationSettings applicationSettings, UpdateSettings updateSettings);
    PollResult Poll();
    void CancelUpdate();
  }

  /// <summary>
  /// The bases the service works on.
  /// </summary>
  [ComVisible(true)]
  public interface IBasesSet {
    IBasesWorkingSet WorkingSet { get; }
  }

  /// <summary>
  /// The bases in the working directory of the application.
  /// </summary>
  [ComVisible(true)]
  public interface IBasesWorkingSet {
    bool CheckLocalBases(ApplicationSettings applicationSettings);
    DateTime GetUpdateDate(ApplicationSettings applicationSettings);
    string[] GetBlacklistFiles(ApplicationSettings applicationSettings);
  }

  /// <summary>
  /// Creates an updater service object, which implements IUpdaterService and IBasesSet.
  /// </summary>
  [ComVisible(true)]
  public interface IUpdaterServiceFactory {
    object CreateUpdater(UpdaterVersion version, UpdaterServiceSettings settings);
  }
}
