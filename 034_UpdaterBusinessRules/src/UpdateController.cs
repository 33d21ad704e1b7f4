/*
 * Runs one full update of the bases and reports the progress of each phase through events. Update
 * backs up the working bases and builds the updater service. It then starts the update and polls
 * it until it is done. After a success it runs the custom step and reloads the scanner, and
 * restores the backup if either of those fails. Each phase sets the shared _resultCode field,
 * which Update returns and which decides what SaveBasesStats writes back to the configuration.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Utilities;
using Updater.BusinessRules.Interfaces;
using Updater.Service;

namespace Updater.BusinessRules
{
  public class UpdateController : IUpdateController
  {
    private const string RollbackFailedExceptionMessage = "Rollback operation failed";

    /// <summary>
    /// Not readonly because Dispose clears it; the other collaborators are kept for the object's
    /// whole life.
    /// </summary>
    private IUpdaterService1Factory _lanrodexUpdaterfactory;
    private readonly IConfigurationContainer _configurationContainer;
    private readonly IScanner _scannerBasesReloader;
    private readonly CustomStepAction _customCustomStep;
    private readonly IFileOperator _fileOperator;
    /// <summary>
    /// Shared outcome of the current run; each phase overwrites it on failure, so the last phase to
    /// write it decides what Update returns.
    /// </summary>
    private ResultCode _resultCode;
    private readonly IResourceProvider _resourceProvider;

    public UpdateController(IUpdaterService1Factory updaterFactory, IConfigurationContainer configurationContainer,
      IScanner scannerAccess, CustomStepAction customCustomStep, IFileOperator fileOperator, IResourceProvider resourceProvider)
    {
      AdvancedGuard.CheckValuesNotNull(updaterFactory, configurationContainer, scannerAccess, customCustomStep, fileOperator, resourceProvider);
      _lanrodexUpdaterfactory = updaterFactory;
      _configurationContainer = configurationContainer;
      _scannerBasesReloader = scannerAccess;
      _customCustomStep = customCustomStep;
      _fileOperator = fileOperator;
      _resourceProvider = resourceProvider;
    }

    #region IUpdateController Members

    /// <summary>
    /// Each event starts as an empty delegate, so Notify and WaitForUpdate can raise them without a
    /// null check.
    /// </summary>
    public event EventHandler<PhaseEventArgs> OverallStatusReported = delegate { };
    public event EventHandler<PhaseEventArgs> BackupStatusReported = delegate { };
    public event EventHandler<PhaseEventArgs> UpdateStatusReported = delegate { };
    public event EventHandler<PollEventArgs> UpdateProgressReported = delegate { };
    public event EventHandler<CancelEventArgs> UpdateCancelling = delegate { };
    public event EventHandler<PhaseEventArgs> CustomStepStatusReported = delegate { };
    public event EventHandler<PhaseEventArgs> ReloadStepStatusReported = delegate { };
    public event EventHandler<PhaseEventArgs> RollbackStatusReported = delegate { };

    public ResultCode Update()
    {
      // The whole run is wrapped in the overall Started/Finished/Failed notifications;
      // SaveBasesStats in the finally block runs before the overall Finished or Failed is raised.
      ExecuteNotified(OverallStatusReported, delegate
        {
          // Reset per call so values from an earlier run never leak into this one.
          _lastPollResult = new PollResult();
          _resultCode = ResultCode.NoError;
          // Stays null if the backup or the updater creation throws; GetIssueDate then keeps the
          // issue date that was stored earlier.
          IBasesSet bases = null;
          try
          {
            Backup();
            var updater = CreateUpdater();
            bases = updater.Bases;
            // False means cancelled: the custom step and the reload are skipped, and Update
            // returns Cancelled without an exception.
            if (PerformUpdate(updater.Updater))
            {
              try
              {
                ApplyCustomStep();
                ReloadBases();
              }
              catch (CustomStepFailException e)
              {
                // The rollback only runs for these two exception types; the original exception is
                // rethrown after a good rollback, and replaced by RollbackFailedException if the
                // rollback fails.
                DoRollback(e);
                throw;
              }
              catch (BasesReloadFailException e)
              {
                DoRollback(e);
                throw;
              }
            }
          }
          finally
          {
            // Runs on success and failure alike, so the stored stats always match the final
            // _resultCode.
            SaveBasesStats(bases);
          }
        });
      return _resultCode;
    }

    public void Rollback()
    {
      // A direct rollback has no earlier failure, so the resulting exception carries only the
      // rollback error.
      Rollback(
        exception => new RollbackFailedException(RollbackFailedExceptionMessage, exception)
        );
    }

    /// <summary>
    /// Only drops the factory reference; the scanner, the file operator and the configuration are
    /// not released here.
    /// </summary>
    public void Dispose()
    {
      _lanrodexUpdaterfactory = null;
    }
    #endregion

    /// <summary>
    /// Copies the backup back over the working directory. Any failure sets RollbackFailed and is
    /// wrapped by the callback, which decides whether a triggering exception is attached.
    /// </summary>
    protected virtual void Rollback(Func<Exception, Exception> createException)
    {
      try
      {
        // The locker is disposed at the end of the block even when the copy throws.
        using (new ScannerLocker(_scannerBasesReloader))
        {
          ExecuteNotified(RollbackStatusReported, () => _fileOperator.CopyBases(_configurationContainer.DatabaseBackupPath,
                                                _configurationContainer.ApplicationSettings.WorkingDirectory));
        }
      }
      catch (Exception e)
      {
        _resultCode = ResultCode.RollbackFailed;
        throw createException(e);
      }
    }

    protected void ApplyCustomStep()
    {
      try
      {
        // Any exception from the custom step is rethrown unchanged, so Update rolls back only when
        // that exception is a CustomStepFailException.
        ExecuteNotified(CustomStepStatusReported, () => _customCustomStep());
      }
      catch (Exception)
      {
        _resultCode = ResultCode.CustomStepFailed;
        throw;
      }
    }

    /// <summary>
    /// Last poll from WaitForUpdate; PerformUpdate branches on its UpdateStatus.
    /// </summary>
    private PollResult _lastPollResult = new PollResult();

    private bool PerformUpdate(IUpdaterService updater)
    {
      return ExecuteNotified(UpdateStatusReported, () =>
        {
          // The locker stays alive for the whole start-and-poll sequence, including the wait.
          using (new ScannerLocker(_scannerBasesReloader))
          {
            updater.InitiateUpdate(_configurationContainer.ApplicationSettings, _configurationContainer.UpdateSettings);
            _lastPollResult = WaitForUpdate(updater);
            // Mapped before the status checks, so a failure message below is localized from the
            // service's own result code.
            _resultCode = MapResultCode(_lastPollResult.UpdateResultRaw);
            // Cancellation is detected either from the status or from the mapped result, and both
            // are reported as Cancelled.
            if (_lastPollResult.UpdateStatus == OperationStatus.Cancelling || _resultCode == ResultCode.Cancelled)
            {
              _resultCode = ResultCode.Cancelled;
              return false;
            }
            else if (_lastPollResult.UpdateStatus == OperationStatus.NetworkError || _lastPollResult.UpdateStatus == OperationStatus.OtherError || _lastPollResult.UpdateStatus == OperationStatus.KavFailed
              || _lastPollResult.UpdateStatus == OperationStatus.HipsFailed)
              throw new UpdateFailedException(EnumValueLocalizer.GetLocalizedValue(_resultCode, _resourceProvider));
            else if (_lastPollResult.UpdateStatus == OperationStatus.Ok)
              return true;
            else
              throw new NotImplementedException();
          }
        });
    }

    /// <summary>
    /// Polls once a second until both the update and the retranslation leave Active. Progress
    /// and a cancel query are raised on every poll; a cancel request repeats the CancelUpdate call
    /// on every later poll while handlers keep setting Cancel.
    /// </summary>
    private PollResult WaitForUpdate(IUpdaterService updater)
    {
      const int updatePeriod = 1000;
      PollResult pollResult;
      do
      {
        pollResult = updater.Poll();
        UpdateProgressReported(this, new PollEventArgs(pollResult));
        var cancelArgs = new CancelEventArgs();
        UpdateCancelling(this, cancelArgs);
        if (cancelArgs.Cancel)
        {
          updater.CancelUpdate();
        }

        // The pause also follows the final poll, so every wait lasts at least one second.
        Thread.Sleep(updatePeriod);
      } while ((pollResult.RetranslationStatus == OperationStatus.Active) || (pollResult.UpdateStatus == OperationStatus.Active));

      return pollResult;
    }

    private void ReloadBases()
    {
      try
      {
        // Whatever Reload throws is rethrown as is; only a BasesReloadFailException makes Update
        // roll back.
        ExecuteNotified(ReloadStepStatusReported,
                        () => _scannerBasesReloader.Reload());
      }
      catch (Exception)
      {
        _resultCode = ResultCode.ScannersReloadFailed;
        throw;
      }
    }

    private void Backup()
    {
      try
      {
        ExecuteNotified(BackupStatusReported, () =>
          {
            // The old backup is cleared first, so the backup folder holds only the bases that are
            // current before this update.
            _fileOperator.ClearBases(_configurationContainer.DatabaseBackupPath);
            _fileOperator.CopyBases(_configurationContainer.ApplicationSettings.WorkingDirectory,
                                    _configurationContainer.DatabaseBackupPath);
          });
      }
      catch (Exception e)
      {
        _resultCode = ResultCode.InitialBackupFailed;
        // Wrapping here lets callers tell a failed backup apart from a failed update; no rollback
        // is attempted, since nothing has been changed yet.
        throw new BackupFailedException("Backup operation is failed", e);
      }
    }

    /// <summary>
    /// Converts the interop service's result code into this layer's ResultCode through EnumMapper.
    /// </summary>
    private static ResultCode MapResultCode(Updater.Interop.ResultCode source)
    {
      return EnumMapper.Map<Updater.Interop.ResultCode, ResultCode>(source);
    }

    private DateTime? GetIssueDate(IBasesSet bases)
    {
      DateTime? result;
      try
      {
        // With bases present, the date is read from the new working set; otherwise the previously
        // saved date is kept.
        result = bases != null ? bases.WorkingSet.GetUpdateDate(_configurationContainer.ApplicationSettings) : _configurationContainer.CurrentBaseStats.IssueDate;
      }
      catch (Exception)
      {
        // Any failure while reading the date is stored as an unknown (null) date, so saving the
        // stats never throws from here.
        result = null;
      }
      return result;
    }

    private void DoRollback(Exception e)
    {
      // The new exception holds the rollback error as its inner exception and the failure that
      // triggered the rollback as its secondary exception.
      Rollback(exception => new RollbackFailedException(RollbackFailedExceptionMessage, exception, e));
    }

    private void SaveBasesStats(IBasesSet bases)
    {
      // After a failed rollback, date and count are stored as null because the bases are in an
      // unknown state; otherwise the count is always stored as 0.
      _configurationContainer.CurrentBaseStats =
        new BasesStats(
          _resultCode == ResultCode.RollbackFailed ? (DateTime?)null : GetIssueDate(bases),
          _resultCode == ResultCode.RollbackFailed ? (int?)null : 0, 
          _resultCode);
    }

    /// <summary>
    /// Any failure here, including one from the factory itself, becomes
    /// UpdaterServiceInstantinationFailed wrapped in UpdateFailedException.
    /// </summary>
    private IUpdaterService1 CreateUpdater()
    {
      try
      {
        var settings = CreateUpdaterServiceSettings(_configurationContainer);
        return _lanrodexUpdaterfactory.CreateUpdater(settings);
      }
      catch (Exception e)
      {
        _resultCode = ResultCode.UpdaterServiceInstantinationFailed;
        throw new UpdateFailedException("Can't create Updater.Service instance", e);
      }
    }

    /// <summary>
    /// Raises Started before the action and Finished after it; if the action or the Finished
    /// handler throws, it raises Failed and rethrows the original exception.
    /// </summary>
    private void ExecuteNotified(EventHandler<PhaseEventArgs> eventHandler, Action function)
    {
      try
      {
        Notify(eventHandler, PhaseStatus.Started);
        function();
        Notify(eventHandler, PhaseStatus.Finished);
      }
      catch (Exception)
      {
        Notify(eventHandler, PhaseStatus.Failed);
        throw;
      }
    }

    /// <summary>
    /// Same notification pattern as the overload above, but it returns the function's result.
    /// </summary>
    private T ExecuteNotified<T>(EventHandler<PhaseEventArgs> eventHandler, Func<T> function)
    {
      try
      {
        Notify(eventHandler, PhaseStatus.Started);
        var result = function();
        Notify(eventHandler, PhaseStatus.Finished);
        return result;
      }
      catch (Exception)
      {
        Notify(eventHandler, PhaseStatus.Failed);
        throw;
      }
    }

    private void Notify(EventHandler<PhaseEventArgs> eventHandler, PhaseStatus status)
    {
      eventHandler(this, new PhaseEventArgs(status));
    }

    private static UpdaterServiceSettings CreateUpdaterServiceSettings(IConfigurationContainer configurationContainer)
    {
      return configurationContainer.UpdaterServiceSettings;
    }
  }
}
