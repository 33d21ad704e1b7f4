/*
 * Drives the licensing page, showing the active and additional license keys through two
 * LicenseViewModel instances and wiring their change and delete commands to the licensing
 * provider. Change commands ask for a key file and send its bytes; delete commands first ask for
 * confirmation, with No as the default button. Each provider call runs as a tracked async
 * operation that also fetches fresh licensing status. The action it returns then refreshes both
 * key views, re-evaluates command availability and shows the operation's result unless that result
 * is Void. The page also exposes the expiration-days setting, bound to the current licensing
 * settings subset.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel
{
  public sealed class LicensingViewModel : ViewModelBase, ILicensingStatusConsumer
  {
    private readonly ILicensingProvider _licensingProvider;
    private readonly IUserNotifier _userNotifier;
    private readonly ITrackableAsyncOperationPerformer _trackableAsyncOperationPerformer;
    private readonly IResourceProvider _resourceProvider;
    private readonly CommandSkeleton _activeDeleteCommand;
    private readonly CommandSkeleton _activeChangeCommand;
    private readonly CommandSkeleton _additionalDeleteCommand;
    private readonly CommandSkeleton _additionalChangeCommand;

    private ILicensingSubset _licensingSettings;

    private Visibility _extendedInformationVisibility;
    private Visibility _notifyAboutLicenseExpirationVisibility;

    /// <summary>
    /// Defaults the active key's status to Visible, which in turn hides the additional key's
    /// status.
    /// </summary>
    public LicensingViewModel(IUserFilePathRequester openFileDialog, IConfirmationRequester confirmationRequester, ILicensingProvider licensingProvider,
      IUserNotifier userNotifier, ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer, IResourceProvider resourceProvider)
      : this(openFileDialog, confirmationRequester, licensingProvider, userNotifier, trackableAsyncOperationPerformer, resourceProvider, Visibility.Visible)
    {
    }

    public LicensingViewModel(IUserFilePathRequester openFileDialog, IConfirmationRequester confirmationRequester, ILicensingProvider licensingProvider,
      IUserNotifier userNotifier, ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer, IResourceProvider resourceProvider, Visibility activeLicenseStatusVisibility)
    {
      AdvancedGuard.CheckValuesNotNull(openFileDialog, confirmationRequester, licensingProvider, userNotifier, trackableAsyncOperationPerformer, resourceProvider);

      _licensingProvider = licensingProvider;
      _userNotifier = userNotifier;
      _trackableAsyncOperationPerformer = trackableAsyncOperationPerformer;
      _resourceProvider = resourceProvider;

      // Removal yields no result, so afterward only the refreshed status is shown. The command is
      // enabled only while an active key exists.
      _activeDeleteCommand = new CommandSkeleton(() => DeleteLicenseRequestConfirmation(confirmationRequester,
        () => ExecuteRemoteLicenseOperationAndShowResult(() =>
        {
          licensingProvider.RemoveActiveKey();
          return null;
        })),
        _ => ActiveLicense.IsExists);

      // Built without a predicate and left out of RaiseCommandsCanExecuteChanged. The file is read
      // inside the tracked operation, not when the path is chosen.
      _activeChangeCommand = new CommandSkeleton(() => openFileDialog.RequestFilePath(
        fileName => ExecuteRemoteLicenseOperationAndShowResult(
          () => licensingProvider.ChangeActiveKey(File.ReadAllBytes(fileName)))));

      ActiveLicense = new LicenseViewModel(resourceProvider.GetString_Server_LicenseCurrentKeyInfo(), _activeChangeCommand, _activeDeleteCommand, activeLicenseStatusVisibility, _resourceProvider);

      _additionalDeleteCommand = new CommandSkeleton(() => DeleteLicenseRequestConfirmation(confirmationRequester,
        () => ExecuteRemoteLicenseOperationAndShowResult(() =>
        {
          licensingProvider.RemoveAdditionalKey();
          return null;
        })),
        _ => AdditionalLicense.IsExists);

      // Gated on ActiveLicense.IsExists, not on AdditionalLicense, so an additional key can be set
      // only once an active key is present.
      _additionalChangeCommand = new CommandSkeleton(() => openFileDialog.RequestFilePath(
        fileName => ExecuteRemoteLicenseOperationAndShowResult(() =>
          licensingProvider.ChangeAdditionalKey(File.ReadAllBytes(fileName)))),
        _ => ActiveLicense.IsExists);

      // The additional key's status is Hidden when the active one's is Visible; otherwise it
      // copies the active value, so Collapsed gives Collapsed.
      AdditionalLicense = new LicenseViewModel(resourceProvider.GetString_Server_LicenseBackupKeyInfo(), _additionalChangeCommand, _additionalDeleteCommand, activeLicenseStatusVisibility == Visibility.Visible ? Visibility.Hidden : activeLicenseStatusVisibility, _resourceProvider);

      // The same command object as ActiveLicense.ChangeCommand, exposed separately for binding.
      AddActiveLicenseCommand = _activeChangeCommand;

      ExtendedInformationVisibility = Visibility.Visible;
      NotifyAboutLicenseExpirationVisibility = Visibility.Visible;
      LicensingExpirationDays = new SubsetRangedIntValueViewModel<ILicensingSubset>(subset => subset.ExpirationDays);
    }

    public LicenseViewModel ActiveLicense { get; private set; }

    public LicenseViewModel AdditionalLicense { get; private set; }

    public Visibility ExtendedInformationVisibility
    {
      get { return _extendedInformationVisibility; }
      set
      {
        if (value == _extendedInformationVisibility)
          return;

        _extendedInformationVisibility = value;
        InvokePropertyChanged(() => ExtendedInformationVisibility);
      }
    }

    public Visibility NotifyAboutLicenseExpirationVisibility
    {
      get { return _notifyAboutLicenseExpirationVisibility; }
      set
      {
        if (value == _notifyAboutLicenseExpirationVisibility)
          return;

        _notifyAboutLicenseExpirationVisibility = value;
        InvokePropertyChanged(() => NotifyAboutLicenseExpirationVisibility);
      }
    }

    public ICommand AddActiveLicenseCommand { get; private set; }

    public SubsetRangedIntValueViewModel<ILicensingSubset> LicensingExpirationDays { get; private set; }

    public ILicensingSubset LicensingSettings
    {
      get { return _licensingSettings; }
      // Raises no PropertyChanged; it only retargets LicensingExpirationDays to the new subset,
      // and no null check is made here.
      set
      {
        _licensingSettings = value;
        LicensingExpirationDays.UpdatePropertySource(value);
      }
    }

    /// <summary>
    /// Follows the same path as the active change command, with a supplied file name and no dialog;
    /// reading the file happens inside the tracked operation.
    /// </summary>
    public void ChangeLicense(string fileName)
    {
      ExecuteRemoteLicenseOperationAndShowResult(() => _licensingProvider.ChangeActiveKey(File.ReadAllBytes(fileName)));
    }

    /// <summary>
    /// The active key's status text is the localized invalidity reason, while the additional key
    /// always gets an empty status.
    /// </summary>
    public void UpdateLicensingStatus(LicensingStatusInfo licensingStatus)
    {
      ActiveLicense.Update(licensingStatus.ActiveKey, EnumValueLocalizer.GetLocalizedValue(licensingStatus.InvalidityReason, _resourceProvider));

      AdditionalLicense.Update(licensingStatus.AdditionalKey, string.Empty);

      // Needed because Update changes IsExists, which the command predicates read.
      RaiseCommandsCanExecuteChanged();
    }

    private void DeleteLicenseRequestConfirmation(IConfirmationRequester confirmationRequester, Action confirmationGrantedContinuation)
    {
      confirmationRequester.RequestConfirmation(
        _resourceProvider.GetString_Licensing_DeleteLicenseQuestion(),
        confirmationGrantedContinuation,
        ConfirmationDefaultMessageBoxButton.No);
    }

    /// <summary>
    /// The outer delegate calls the provider first and GetLicensingStatusInfo second, so the
    /// fetched status already includes the change. It returns an action that the performer runs
    /// afterward to apply it.
    /// </summary>
    private void ExecuteRemoteLicenseOperationAndShowResult(Func<LicenseOperationResult?> executeLicensingOperation)
    {
      _trackableAsyncOperationPerformer.Execute(new DelegatingAsyncOperationDescription(_resourceProvider.GetString_Licensing_LicenseOperationRunning(), _ =>
      {
        var licenseOperationtResult = executeLicensingOperation();

        var licensingInfo = _licensingProvider.GetLicensingStatusInfo();

        return () =>
        {
          UpdateLicensingStatus(licensingInfo);

          // A null result, as removals return, skips the message, and so does a Void status.
          if (licenseOperationtResult != null)
          {
            if (licenseOperationtResult.Value.Status != LicenseOperationStatus.Void)
            {
              LicenseOperationResultHelper.ShowResult(_userNotifier, licenseOperationtResult.Value, string.Empty, _resourceProvider);
            }
          }
        };
      }));
    }

    private void RaiseCommandsCanExecuteChanged()
    {
      _activeDeleteCommand.RaiseCanExecuteChanged();
      _additionalDeleteCommand.RaiseCanExecuteChanged();
      _additionalChangeCommand.RaiseCanExecuteChanged();
    }
  }
}
