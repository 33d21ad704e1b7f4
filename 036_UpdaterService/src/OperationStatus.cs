using System.Runtime.InteropServices;
using Enterprise.Common.Utilities;

namespace Updater.Service {
  /// <summary>
  /// Describes the status of an updater operation
  /// </summary>
  [EnumMappingType(typeof(Updater.Interop.ResultCode))]
  [ComVisible(true)]
  public enum OperationStatus {
    /// <summary>
    /// Operation is not defined
    /// </summary>
    [EnumMapping(null)]
    Undefined,
    /// <summary>
    /// Operation in progress
    /// </summary>
    Active,
    /// <summary>
    /// Operation has completed successfully
    /// </summary>
    [EnumMapping(Updater.Interop.ResultCode.Ok, Updater.Interop.ResultCode.PendingJrNnbUsettingsTooHigh)]
    Ok,
    /// <summary>
    /// Update engine reported nothing to update
    /// </summary>
    [EnumMapping(Updater.Interop.ResultCode.NothingToUpdate)]
    NothingToUpdate,
    /// <summary>
    /// Update operation has failed due to direct or indirect network error
    /// </summary>
    [EnumMapping(
        Updater.Interop.ResultCode.ErrorConnectionDroppedByUser,
        Updater.Interop.ResultCode.BatchProcessingError,
        Updater.Interop.ResultCode.NotEnoughDiskSpace,
        Updater.Interop.ResultCode.ErrorDiskIO,
        Updater.Interop.ResultCode.JreUnexpectedError,
        Updater.Interop.ResultCode.NsisActiveXSilentDownloadFailed,
        Updater.Interop.ResultCode.NsisActiveXDownloadFailed,
        Updater.Interop.ResultCode.NsisActiveXDownloadVerificationFailed,
        Updater.Interop.ResultCode.ErrorDownloadFailed,
        Updater.Interop.ResultCode.ErrorDownloadVerificationFailed,
        Updater.Interop.ResultCode.TempDownloadFolderNotConfigured,
        Updater.Interop.ResultCode.TempDownloadFolderNameTooLong,
        Updater.Interop.ResultCode.PermanentInstallFolderNameTooLong,
        Updater.Interop.ResultCode.ErrorCreatingTempFolder,
        Updater.Interop.ResultCode.ErrorCreatingPermanentInstallFolder,
        Updater.Interop.ResultCode.ErrorUnpackingFiles,
        Updater.Interop.ResultCode.ErrorUnpackingFilesNotEnoughDiskSpace,
        Updater.Interop.ResultCode.ErrorCreateIntranetFolders,
        Updater.Interop.ResultCode.ErrorInstallFailed)]
    NetworkError,
    /// <summary>
    /// Update operation has failed due to errors not covered under network error category
    /// </summary>
    [EnumMapping(
        Updater.Interop.ResultCode.IdallFileInvalid,
        Updater.Interop.ResultCode.ErrorIncompatibleOs,
        Updater.Interop.ResultCode.Warn46Cpu,
        Updater.Interop.ResultCode.ErrorInvalidIcFromEulaMissing,                
        Updater.Interop.ResultCode.ErrorInvalidIc64Bit,
        Updater.Interop.ResultCode.ErrorNOBROWSERSinIC,
        Updater.Interop.ResultCode.ErrorBADJREsinIC,
        Updater.Interop.ResultCode.ErrorGOODJREsinIC,
        Updater.Interop.ResultCode.ErrorMissingAttribInIC,
        Updater.Interop.ResultCode.ErrorICWrongCapitalization,
        Updater.Interop.ResultCode.ErrorEulaIcNotSupported,
        Updater.Interop.ResultCode.ErrorEulaNoUrlProvided,
        Updater.Interop.ResultCode.ErrorEulaDestinationRequired,
        Updater.Interop.ResultCode.ErrorIcUrlTooLong,
        Updater.Interop.ResultCode.ErrorAlreadyAttemptedOther,
        Updater.Interop.ResultCode.ErrorAlreadyAttemptedOtherSmsg,
        Updater.Interop.ResultCode.JrJreNotificationOnly,
        Updater.Interop.ResultCode.ErrorBasicAuthenticationFailed)]
    OtherError,
    /// <summary>
    /// Cancellation requested and not yet complete
    /// </summary>
    Cancelling,
    /// <summary>
    /// Update of the antivirus component has failed
    /// </summary>
    KavFailed,
    /// <summary>
    /// Update of the HIPS component has failed
    /// </summary>
    HipsFailed,
    /// <summary>
    /// Update has failed and the bases were rolled back
    /// </summary>
    RollbackPerformed,
    /// <summary>
    /// Update has failed and the rollback after it has failed too
    /// </summary>
    RollbackAfterFail

  }
}
