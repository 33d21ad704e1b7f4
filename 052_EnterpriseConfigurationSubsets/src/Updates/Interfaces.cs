/*
 * Defines the numeric result codes an updater reports and the configuration subsets that hold
 * update-related settings. Each ResultCode member has a fixed integer, a human-readable
 * Description and a LocalizationId key, so one value can be stored as a number and shown as text.
 * The interfaces declare settable properties: a transaction-in-progress flag, connection options
 * with a default and a validated range, and proxy credentials in an obsolete namespace. Two small
 * enums describe the last update outcome and where update sources come from. There is no logic
 * here; the rules live in explicit values and attributes.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates.Obsolete;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Result code of Updater operation
    /// </summary>
    /// <remarks>
    /// WARNING! Do NOT change enum constants order and assigned values as this enum is serialized in update statistics
    /// WARNING! Also do NOT change Localization LocalizationId attributes constant values.
    /// </remarks>
    public enum ResultCode
    {
        /// <summary>
        /// NoError is 0, so default(ResultCode) and any ResultCode field left unassigned read as
        /// success rather than as a failure. The LocalizationId strings here follow the pattern
        /// "Updater_" plus the member name, which makes a missing or misspelled key easy to spot
        /// when a member is added.
        /// </summary>
        [Description("Success")]
        [LocalizationId("Updater_NoError")]
        NoError = 0,

        [Description("Failed to create folder")]
        [LocalizationId("Updater_FailedToCreateFolder")]
        FailedToCreateFolder = 1,

        [Description("Not enough permissions")]
        [LocalizationId("Updater_NotEnoughPermissions")]
        NotEnoughPermissions = 2,

        [Description("No such file or directory")]
        [LocalizationId("Updater_NoSuchFileOrDirectory")]
        NoSuchFileOrDirectory = 3,

        /// <summary>
        /// Values 4 and 5 are not assigned. Casting either integer to ResultCode still compiles and
        /// runs, but it yields an unnamed value: Enum.IsDefined returns false for it and ToString
        /// prints the bare number.
        /// </summary>
        [Description("File does not exist on update source")]
        [LocalizationId("Updater_NoSourceFile")]
        NoSourceFile = 6,

        /// <summary>
        /// Values 7 and 8 are skipped, so the numbering has gaps and cannot be derived from a
        /// member's position in the list.
        /// </summary>
        [Description("No source contains valid update files or source list is not configured")]
        [LocalizationId("Updater_UrlsExhausted")]
        UrlsExhausted = 9,

        /// <summary>
        /// NothingToUpdate is not a failure, and neither are RetranslationSuccessful,
        /// FilesDownloaded or NoError. A check such as "code != NoError" would therefore treat an
        /// up-to-date run as an error.
        /// </summary>
        [Description("All files are up-to-date")]
        [LocalizationId("Updater_NothingToUpdate")]
        NothingToUpdate = 10,

        [Description("Not all components are updated")]
        [LocalizationId("Updater_NotAllComponentsAreUpdated")]
        NotAllComponentsAreUpdated = 11,

        /// <summary>
        /// Values 12 and 13 are skipped before this member, and 16 is skipped after
        /// AdminKitFailure.
        /// </summary>
        [Description("Black list check failed")]
        [LocalizationId("Updater_WrongKey")]
        WrongKey = 14,

        [Description("Incorrect product configuration")]
        [LocalizationId("Updater_AdminKitFailure")]
        AdminKitFailure = 15,

        [Description("Invalid file signature")]
        [LocalizationId("Updater_InvalidSignature")]
        InvalidSignature = 17,

        [Description("Generic file operation failure")]
        [LocalizationId("Updater_GenericFileOperationFailure")]
        GenericFileOperationFailure = 18,

        [Description("Operation canceled")]
        [LocalizationId("Updater_Cancelled")]
        Cancelled = 19,

        [Description("Bases local version is newer")]
        [LocalizationId("Updater_CurrentVersionIsNewer")]
        CurrentVersionIsNewer = 20,

        [Description("Files to perform rollback operation absent or damaged")]
        [LocalizationId("Updater_NoReservedUpdateDescription")]
        NoReservedUpdateDescription = 21,
        [Description("Index file damaged. File is not valid XML structure or does not exist")]
        [LocalizationId("Updater_UpdateDescriptionDamaged")]
        UpdateDescriptionDamaged = 22,

        /// <summary>
        /// Values 23 to 26 are unassigned. From InternalError onward the numbers run without gaps,
        /// from 27 through 103.
        /// </summary>
        [Description("Updater logic error")]
        [LocalizationId("Updater_InternalError")]
        InternalError = 27,

        /// <summary>
        /// DownloadError through CantConnectAdminServer (28 to 34) describe network and transport
        /// failures. The connection-related members at 38 and 41 to 42 continue the same family
        /// further down.
        /// </summary>
        [Description("Download error")]
        [LocalizationId("Updater_DownloadError")]
        DownloadError = 28,
        [Description("Connection has been closed by remote host")]
        [LocalizationId("Updater_RemoteHostHasClosedConnection")]
        RemoteHostHasClosedConnection = 29,
        [Description("Network operation timeout expired")]
        [LocalizationId("Updater_DownloadTimeout")]
        DownloadTimeout = 30,
        [Description("Failed to authorize on FTP server")]
        [LocalizationId("Updater_FtpAuthorizationError")]
        FtpAuthorizationError = 31,
        [Description("Failed to authorize on proxy server")]
        [LocalizationId("Updater_ProxyAuthorizationError")]
        ProxyAuthorizationError = 32,
        [Description("Failed to resolve source DNS name")]
        [LocalizationId("Updater_DnsCantResolveName")]
        DnsCantResolveName = 33,
        [Description("Failed to connect to Administration Server")]
        [LocalizationId("Updater_CantConnectAdminServer")]
        CantConnectAdminServer = 34,

        /// <summary>
        /// Values 35 to 37 mix update and retranslation results. A run can succeed at one and fail
        /// at the other, so these codes describe combined outcomes rather than one step.
        /// </summary>
        [Description("Retranslation successful and update is not requested")]
        [LocalizationId("Updater_RetranslationSuccessful")]
        RetranslationSuccessful = 35,
        [Description("Neither update nor retranslation is requested")]
        [LocalizationId("Updater_NoOperationRequested")]
        NoOperationRequested = 36,
        /// <summary>
        /// This member reports a partial result: the update part succeeded and only the
        /// retranslation part failed. It is neither plain success nor plain failure.
        /// </summary>
        [Description("Update successful, but retranslation failed")]
        [LocalizationId("Updater_UpdateSuccessfulRetranslationFailed")]
        UpdateSuccessfulRetranslationFailed = 37,
        [Description("Connection to source can not be established")]
        [LocalizationId("Updater_CantConnectInetServer")]
        CantConnectInetServer = 38,
        
		[Description("Application aborted update after downloaded bases check")]
        [LocalizationId("Updater_BasesCheckFailed")]
        BasesCheckFailed = 39,
        
		[Description("Server authentification error")]
        [LocalizationId("Updater_ServerAuthentificationError")]
        ServerAuthentificationError = 40,

		[Description("Failed to establish connection to proxy server")]
        [LocalizationId("Updater_CantConnectToProxy")]
        CantConnectToProxy = 41,
        
		[Description("Proxy server DNS name resolution error")]
        [LocalizationId("Updater_DnsCantResolveProxy")]
        DnsCantResolveProxy = 42,

		/// <summary>
		/// Values 43 to 51 cover Administration Server connection and transport receive errors.
		/// They share the AdminKit prefix in both the member names and the localization keys.
		/// </summary>
		[Description("Connection to Administration Server failed. Invalid Administration Kit Transport identifier: either receiver was deleted or connect was already called for this receiver")]
        [LocalizationId("Updater_AdminKitWrongReceiverId")]
        AdminKitWrongReceiverId = 43,
        
		[Description("Connection to failed, Administration Server is busy and can not handle requests now")]
        [LocalizationId("Updater_AdminKitServerBusy")]
        AdminKitServerBusy = 44,
        
		[Description("Connection failed. Physical connection to Administration Server error")]
        [LocalizationId("Updater_AdminKitConnectionError")]
        AdminKitConnectionError = 45,
        
		[Description("Connection to Administration Kit network agent physical error")]
        [LocalizationId("Updater_AdminKitConnectionNagentError")]
        AdminKitConnectionNagentError = 46,
        
		[Description("Connection to Master Administration Server physical error")]
        [LocalizationId("Updater_AdminKitConnectionServerError")]
        AdminKitConnectionServerError = 47, 
        
		[Description("Connection to Administration Server failed, unknown error")]
        [LocalizationId("Updater_AdminKitCannotConnectToServer")]
        AdminKitCannotConnectToServer = 48,
		
        [Description("Failed to receive file from Administration Server, invalid arguments for transport")]
        [LocalizationId("Updater_AdminKitWrongArguments")]
        AdminKitWrongArguments = 49,
		 
        [Description("Failed to receive file, Administration Kit transport file receive error")]
        [LocalizationId("Updater_AdminKitErrorInOperation")]
        AdminKitErrorInOperation = 50,
		
		[Description("Failed to receive file, unknown Administration Kit transport receive operation error")]
        [LocalizationId("Updater_AdminKitUnknownError")]
        AdminKitUnknownError = 51,
        
		/// <summary>
		/// InitialBackupFailed and RollbackFailed (52 and 53) cover the protective steps around
		/// applying files, as distinct from the download or network stage.
		/// </summary>
		[Description("Initial backup operation failed.")]
        [LocalizationId("Updater_InitialBackupFailed")]
        InitialBackupFailed = 52,
        
		[Description("Rollback operation failed.")]
        [LocalizationId("Updater_RollbackFailed")]
        RollbackFailed = 53,

		[Description("Scanner reloading failed.")]
        [LocalizationId("Updater_ScannersReloadFailed")]
        ScannersReloadFailed = 54,
		
		[Description("Updater service instantination failed.")]
        [LocalizationId("Updater_UpdaterServiceInstantinationFailed")]
        UpdaterServiceInstantinationFailed = 55,
        
		[Description("Bases compilation failed.")]
        [LocalizationId("Updater_CustomStepFailed")]
        CustomStepFailed = 56,

        /// <summary>
        /// LicenseExpired (57) is a condition under which the update does not proceed. The file and
        /// folder errors follow from 65 onward.
        /// </summary>
        [Description("Update is not allowed. License expired.")]
        [LocalizationId("Updater_LicenseExpired")]
        LicenseExpired = 57,

        [Description("Files downloaded")]
        [LocalizationId("Updater_FilesDownloaded")]
        FilesDownloaded = 58,

        [Description("Scanner stopped")]
        [LocalizationId("Updater_ScannerStopped")]
        ScannerStopped = 59,

        [Description("Bases check timed out")]
        [LocalizationId("Updater_BasesCheckTimedOut")]
        BasesCheckTimedOut = 60,

        [Description("Corrupted bases found")]
        [LocalizationId("Updater_CorruptedBasesFound")]
        CorruptedBasesFound = 61,

        [Description("Gzip error")]
        [LocalizationId("Updater_GzipError")]
        GzipError = 62,

        [Description("Cool off")]
        [LocalizationId("Updater_CoolOff")]
        CoolOff = 63,

        [Description("Localization error")]
        [LocalizationId("Updater_LocalizationError")]
        LocalizationError = 64,

        /// <summary>
        /// Values 65 to 69 pair a "not accessable" code with a "not found" code for the bases and
        /// backup folders. Only the temp folder has a single "not found" code.
        /// </summary>
        [Description("Bases folder not accessable")]
        [LocalizationId("Updater_BasesFolderNotAccessable")]
        BasesFolderNotAccessable = 65,

        [Description("Bases folder not found")]
        [LocalizationId("Updater_BasesFolderNotFound")]
        BasesFolderNotFound = 66,

        [Description("Temp folder not found")]
        [LocalizationId("Updater_TempFolderNotFound")]
        TempFolderNotFound = 67,

        [Description("Backup folder not accessable")]
        [LocalizationId("Updater_BackupFolderNotAccessable")]
        BackupFolderNotAccessable = 68,

        [Description("Backup folder not found")]
        [LocalizationId("Updater_BackupFolderNotFound")]
        BackupFolderNotFound = 69,

        [Description("Bases database corrupted")]
        [LocalizationId("Updater_BasesDatabaseCorrupted")]
        BasesDatabaseCorrupted = 70,

        [Description("Manifest file is missing")]
        [LocalizationId("Updater_ManifestFileIsMissing")]
        ManifestFileIsMissing = 71,

        [Description("Manifest file is corrupted")]
        [LocalizationId("Updater_ManifestFileIsCorrupted")]
        ManifestFileIsCorrupted = 72,

        /// <summary>
        /// Values 73 to 83 are per-operation file system errors: delete, restore, handle, unpack,
        /// remove directory, check, move, copy and list. They are more specific than
        /// GenericFileOperationFailure (18).
        /// </summary>
        [Description("Error deleting file")]
        [LocalizationId("Updater_ErrorDeletingFile")]
        ErrorDeletingFile = 73,

        [Description("Error restore file")]
        [LocalizationId("Updater_ErrorRestoreFile")]
        ErrorRestoreFile = 74,

        [Description("Error handling file")]
        [LocalizationId("Updater_ErrorHandlingFile")]
        ErrorHandlingFile = 75,

        [Description("Error unpacking file")]
        [LocalizationId("Updater_ErrorUnpackingFile")]
        ErrorUnpackingFile = 76,

        [Description("Error removing directory")]
        [LocalizationId("Updater_ErrorRemovingDirectory")]
        ErrorRemovingDirectory = 77,

        [Description("Error checking file")]
        [LocalizationId("Updater_ErrorCheckingFile")]
        ErrorCheckingFile = 78,

        [Description("Error moving file")]
        [LocalizationId("Updater_ErrorMovingFile")]
        ErrorMovingFile = 79,

        [Description("Error moving directory")]
        [LocalizationId("Updater_ErrorMovingDirectory")]
        ErrorMovingDirectory = 80,

        [Description("Error copying directory")]
        [LocalizationId("Updater_ErrorCopyingDirectory")]
        ErrorCopyingDirectory = 81,

        [Description("Error disk full")]
        [LocalizationId("Updater_ErrorDiskFull")]
        ErrorDiskFull = 82,

        [Description("Error getting file list")]
        [LocalizationId("Updater_ErrorGettingFileList")]
        ErrorGettingFileList = 83,

        [Description("Cant load local manifest")]
        [LocalizationId("Updater_CantLoadLocalManifest")]
        CantLoadLocalManifest = 84,

        [Description("Error building automat pattern")]
        [LocalizationId("Updater_ErrorBuildingAutomatPattern")]
        ErrorBuildingAutomatPattern = 85,

        [Description("Cant save file to new location")]
        [LocalizationId("Updater_CantSaveFileToNewLocation")]
        CantSaveFileToNewLocation = 86,

        [Description("Cant move file to backup")]
        [LocalizationId("Updater_CantMoveFileToBackup")]
        CantMoveFileToBackup = 87,

        [Description("Update step exception")]
        [LocalizationId("Updater_UpdateStepException")]
        UpdateStepException = 88,

        [Description("Cant create directory for backup")]
        [LocalizationId("Updater_CantCreateDirectoryForBackup")]
        CantCreateDirectoryForBackup = 89,

        [Description("Cant copy file to backup")]
        [LocalizationId("Updater_CantCopyFileToBackup")]
        CantCopyFileToBackup = 90,

        [Description("Cant load download manifest")]
        [LocalizationId("Updater_CantLoadDownloadManifest")]
        CantLoadDownloadManifest = 91,

        [Description("Cant restore file from backup")]
        [LocalizationId("Updater_CantRestoreFileFromBackup")]
        CantRestoreFileFromBackup = 92,

        [Description("Bases integrity check error")]
        [LocalizationId("Updater_BasesIntegrityCheckError")]
        BasesIntegrityCheckError = 93,

        [Description("Invalid files found")]
        [LocalizationId("Updater_InvalidFilesFound")]
        InvalidFilesFound = 94,

        [Description("Poll failed")]
        [LocalizationId("Updater_PollFailed")]
        PollFailed = 95,

        [Description("Poll aborted")]
        [LocalizationId("Updater_PollAborted")]
        PollAborted = 96,

        [Description("Manifest file validation error")]
        [LocalizationId("Updater_ManifestFileValidationError")]
        ManifestFileValidationError = 97,

        /// <summary>
        /// Values 98 to 101 split smoke testing two ways, local versus downloaded bases and "error"
        /// versus "failed".
        /// </summary>
        [Description("Local bases smoke test error")]
        [LocalizationId("Updater_LocalBasesSmokeTestError")]
        LocalBasesSmokeTestError = 98,

        [Description("Downloaded bases smoke test error")]
        [LocalizationId("Updater_DownloadedBasesSmokeTestError")]
        DownloadedBasesSmokeTestError = 99,

        [Description("Local bases smoke test failed")]
        [LocalizationId("Updater_LocalBasesSmokeTestFailed")]
        LocalBasesSmokeTestFailed = 100,

        [Description("Downloaded bases smoke test failed")]
        [LocalizationId("Updater_DownloadedBasesSmokeTestFailed")]
        DownloadedBasesSmokeTestFailed = 101,

        [Description("Stop bases loading error")]
        [LocalizationId("Updater_StopBasesLoadingError")]
        StopBasesLoadingError = 102,

        /// <summary>
        /// UpdaterFailure holds the highest value, 103. A member appended after it without an
        /// initializer gets 104 implicitly, which keeps the numbering contiguous.
        /// </summary>
        [Description("Updater failure")]
        [LocalizationId("Updater_UpdaterFailure")]
        UpdaterFailure = 103,
    }

    /// <summary>
    /// Declares one read-write flag. Because the setter is part of the interface, any
    /// implementation must accept writes to it as well as reads.
    /// </summary>
    public interface IUpdaterTransactionSubset
    {
        bool UpdateTransactionIsInProgress { get; set; }
    }
    
    /// <summary>
    /// All four members carry explicit values 0 to 3, so the default value of this type is
    /// NoUpdatePerformed. A reorder of the declarations would not change any stored number.
    /// </summary>
    public enum LastUpdateState
    {
        NoUpdatePerformed = 0,
        UpdatedSuccessfully = 1,
        UpdatedWithFailure = 2,
        CanceledByUser = 3
    }
    
    /// <summary>
    /// Marked ClusterStored, like the proxy credential subset below. The suffix 2 is part of the
    /// interface name and must be kept exactly when referring to it.
    /// </summary>
    [ClusterStored]
    public interface IUpdaterConnectionSettingsSubset2
    {
        /// <summary>
        /// UseProxy has no DefaultPropertyValue attribute, unlike ConnectionTimeout below.
        /// </summary>
        bool UseProxy { get; set; }

        /// <summary>
        /// The default is the constant expression 1 * 60, which equals 60. That value lies between
        /// the validator's bounds of 1 and 86400, so a setting left unchanged satisfies the range
        /// check.
        /// </summary>
        [DefaultPropertyValue(1 * 60)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 86400)]
        int ConnectionTimeout { get; set; } 
    }

}
namespace Enterprise.Configuration.Subsets.Updates.Obsolete
{
    /// <summary>
    /// Two string properties are marked SensitiveInformation, and the interface carries both
    /// ClusterStored and ObsoleteSubset. The surrounding Obsolete namespace is imported at the top
    /// of the file, so the type is reachable without qualification from the Updates namespace.
    /// </summary>
    [ClusterStored]
    [ObsoleteSubset]
    public interface IUpdaterProxyAuthenticationSettings
    {
        /// <summary>
        /// Login and Password carry the same SensitiveInformation attribute, so both are treated in
        /// the same way by whatever reads that attribute.
        /// </summary>
        [SensitiveInformation]
        string Login { get; set; }

        [SensitiveInformation]
        string Password { get; set; }
    }
}
namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// The members have no initializers, so Vendor is 0 and UserSpecified is 1, and
    /// default(UpdateSourceUsagePolicy) is Vendor. Inserting a new member before UserSpecified
    /// would change its number and shift any value already stored as an integer.
    /// </summary>
    public enum UpdateSourceUsagePolicy
    {
        /// <summary>
        /// As the first member, Vendor is the value a field of this type holds before it is
        /// assigned.
        /// </summary>
        Vendor,
        /// <summary>
        /// UserSpecified is 1 only because it follows Vendor. Giving it an explicit value would
        /// make its number independent of declaration order.
        /// </summary>
        UserSpecified
    }
}
