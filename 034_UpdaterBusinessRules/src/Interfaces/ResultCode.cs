/*
 * Result codes of the updater business rules. Each member carries a Description text and a
 * LocalizationId key, and most carry an EnumMapping to a member of Updater.Interop.ResultCode, the
 * enum named by EnumMappingType. Values are explicit and sparse: 4, 5, 7, 8, 12, 13, 16, 23 to 26
 * and 57 have no member. Numbers therefore stay fixed when members are reordered, but a new member
 * needs a free value. ApplicationIsNotActivated equals WrongKey (14) and shares its mapping, text
 * and key, so a value of 14 cannot tell the two apart.
 */
namespace Updater.BusinessRules.Interfaces
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Enterprise.Common.Localizing;
    using Enterprise.Common.Utilities;
    using Updater.Interop;

    /// <summary>
    ///   <placeholder>Defines constants for return codes of business rule methods.</placeholder>
    /// </summary>
    [EnumMappingType(typeof(Updater.Interop.ResultCode))]
    public enum ResultCode
    {
        /// <summary>
        ///   <placeholder>No error occurred.</placeholder>
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NoError)]
        [Description("Success")]
        [LocalizationId("Updater_NoError")]
        NoError = 0,

        /// <summary>
        ///   Failed to create folder
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.FailedToCreateFolder)]
        [Description("Failed to create folder")]
        [LocalizationId("Updater_FailedToCreateFolder")]
        FailedToCreateFolder = 1,

        /// <summary>
        ///   Not enough permissions
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NotEnoughPermissions)]
        [Description("Not enough permissions")]
        [LocalizationId("Updater_NotEnoughPermissions")]
        NotEnoughPermissions = 2,

        /// <summary>
        ///   Some files or directories are missing
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NoSuchFileOrDirectory)]
        [Description("No such file or directory")]
        [LocalizationId("Updater_NoSuchFileOrDirectory")]
        NoSuchFileOrDirectory = 3,

        /// <summary>
        ///   File does not exist on update source
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NoSourceFile)]
        [Description("File does not exist on update source")]
        [LocalizationId("Updater_NoSourceFile")]
        NoSourceFile = 6,

        /// <summary>
        ///   Update list exhausted, but no valid bases found
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.UrlsExhausted)]
        [Description("No source contains valid update files or source list is not configured")]
        [LocalizationId("Updater_UrlsExhausted")]
        UrlsExhausted = 9,

        /// <summary>
        ///   All up-to-date
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NothingToUpdate)]
        [Description("All files are up-to-date")]
        [LocalizationId("Updater_NothingToUpdate")]
        NothingToUpdate = 10,

        /// <summary>
        ///   Not all components are updated
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NotAllComponentsAreUpdated)]
        [Description("Not all components are updated")]
        [LocalizationId("Updater_NotAllComponentsAreUpdated")]
        NotAllComponentsAreUpdated = 11,

        /// <summary>
        ///   Wrong blacklisted key found
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.WrongKey)]
        [Description("Black list check failed")]
        [LocalizationId("Updater_WrongKey")]
        WrongKey = 14,

        /// <summary>
        ///   The engine finds no key it may update with: the application is not activated
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.WrongKey)]
        [Description("Black list check failed")]
        [LocalizationId("Updater_WrongKey")]
        ApplicationIsNotActivated = WrongKey,

        /// <summary>
        ///   Managed environment failure
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitFailure)]
        [Description("Incorrect product configuration")]
        [LocalizationId("Updater_AdminKitFailure")]
        AdminKitFailure = 15,

        /// <summary>
        ///   Signature verification failed for downloaded file
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.InvalidSignature)]
        [Description("Invalid file signature")]
        [LocalizationId("Updater_InvalidSignature")]
        InvalidSignature = 17,

        /// <summary>
        ///   Generic file operation failure
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.GenericFileOperationFailure)]
        [Description("Generic file operation failure")]
        [LocalizationId("Updater_GenericFileOperationFailure")]
        GenericFileOperationFailure = 18,

        /// <summary>
        ///   Evaluation has been stopped on user request
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.Cancelled)]
        [Description(@"Operation canceled")]
        [LocalizationId("Updater_Cancelled")]
        Cancelled = 19,

        /// <summary>
        ///   Older version is found on given update source
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CurrentVersionIsNewer)]
        [Description(@"Bases local version is newer")]
        [LocalizationId("Updater_CurrentVersionIsNewer")]
        CurrentVersionIsNewer = 20,

        /// <summary>
        ///   Reserved update files are absent or damaged
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NoReservedUpdateDescription)]
        [Description(@"Files to perform rollback operation absent or damaged")]
        [LocalizationId("Updater_NoReservedUpdateDescription")]
        NoReservedUpdateDescription = 21,

        /// <summary>
        ///   Index file damaged. File is not valid XML structure or does not exist
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.UpdateDescriptionDamaged)]
        [Description(@"Index file damaged. File is not valid XML structure or does not exist")]
        [LocalizationId("Updater_UpdateDescriptionDamaged")]
        UpdateDescriptionDamaged = 22,

        /// <summary>
        ///   Updater logic error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.InternalError)]
        [Description("Updater logic error")]
        [LocalizationId("Updater_InternalError")]
        InternalError = 27,

        /// <summary>
        ///   Generic network operation failure
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DownloadError)]
        [Description("Download error")]
        [LocalizationId("Updater_DownloadError")]
        DownloadError = 28,

        /// <summary>
        ///   Connection has been closed by remote host
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.RemoteHostHasClosedConnection)]
        [Description(@"Connection has been closed by remote host")]
        [LocalizationId("Updater_RemoteHostHasClosedConnection")]
        RemoteHostHasClosedConnection = 29,

        /// <summary>
        ///   Network operation timeout expires
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DownloadTimeout)]
        [Description("Network operation timeout expired")]
        [LocalizationId("Updater_DownloadTimeout")]
        DownloadTimeout = 30,

        /// <summary>
        ///   FTP server authentication error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.FtpAuthorizationError)]
        [Description("Failed to authorize on FTP server")]
        [LocalizationId("Updater_FtpAuthorizationError")]
        FtpAuthorizationError = 31,

        /// <summary>
        ///   ProxyAuth error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ProxyAuthorizationError)]
        [Description("Failed to authorize on proxy server")]
        [LocalizationId("Updater_ProxyAuthorizationError")]
        ProxyAuthorizationError = 32,

        /// <summary>
        ///   HTTP server DNS error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DnsCantResolveName)]
        [Description("Failed to resolve source DNS name")]
        [LocalizationId("Updater_DnsCantResolveName")]
        DnsCantResolveName = 33,

        /// <summary>
        ///   Error of connection to Administration Server
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantConnectAdminServer)]
        [Description("Failed to connect to Administration Server")]
        [LocalizationId("Updater_CantConnectAdminServer")]
        CantConnectAdminServer = 34,

        /// <summary>
        ///   (only files retranslation) Operation successful
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.RetranslationSuccessful)]
        [Description("Retranslation successful and update is not requested")]
        [LocalizationId("Updater_RetranslationSuccessful")]
        RetranslationSuccessful = 35,

        /// <summary>
        ///   (only files retranslation) No operation requested
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.NoOperationRequested)]
        [Description("Neither update nor retranslation is requested")]
        [LocalizationId("Updater_NoOperationRequested")]
        NoOperationRequested = 36,

        /// <summary>
        ///   (only files retranslation) Update successful, but files retranslation failed
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.UpdateSuccessfulRetranslationFailed)]
        [Description("Update successful, but retranslation failed")]
        [LocalizationId("Updater_UpdateSuccessfulRetranslationFailed")]
        UpdateSuccessfulRetranslationFailed = 37,

        /// <summary>
        ///   Network error - cannot establish connection
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantConnectInetServer)]
        [Description("Connection to source can not be established")]
        [LocalizationId("Updater_CantConnectInetServer")]
        CantConnectInetServer = 38,

        /// <summary>
        ///   Application aborted update after downloaded bases check
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesCheckFailed)]
        [Description("Application aborted update after downloaded bases check")]
        [LocalizationId("Updater_BasesCheckFailed")]
        BasesCheckFailed = 39,

        /// <summary>
        ///   Server authentification error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ServerAuthentificationError)]
        [Description("Server authentification error")]
        [LocalizationId("Updater_ServerAuthentificationError")]
        ServerAuthentificationError = 40,

        /// <summary>
        ///   Error of connection to proxy server
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantConnectToProxy)]
        [Description("Failed to establish connection to proxy server")]
        [LocalizationId("Updater_CantConnectToProxy")]
        CantConnectToProxy = 41,

        /// <summary>
        ///   Error of host name resolution for proxy server
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DnsCantResolveProxy)]
        [Description("Proxy server DNS name resolution error")]
        [LocalizationId("Updater_DnsCantResolveProxy")]
        DnsCantResolveProxy = 42,

        /// <summary>
        ///   Connection error. Invalid Administration Kit Transport identificator: either receiver was deleted or connect was already called for this receiver
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitWrongReceiverId)]
        [Description("Connection to Administration Server failed. Invalid Administration Kit Transport identifier: either receiver was deleted or connect was already called for this receiver")]
        [LocalizationId("Updater_AdminKitWrongReceiverId")]
        AdminKitWrongReceiverId = 43,

        /// <summary>
        ///   Connection error. Administration Server busy. Can to handle requests now
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitServerBusy)]
        [Description("Connection to failed, Administration Server is busy and can not handle requests now")]
        [LocalizationId("Updater_AdminKitServerBusy")]
        AdminKitServerBusy = 44,

        /// <summary>
        ///   Error of physical connection to Administration Server
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitConnectionError)]
        [Description("Connection failed. Physical connection to Administration Server error")]
        [LocalizationId("Updater_AdminKitConnectionError")]
        AdminKitConnectionError = 45,

        /// <summary>
        ///   Error of physical connection to Administration Kit Network Agent
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitConnectionNagentError)]
        [Description("Connection to Administration Kit network agent physical error")]
        [LocalizationId("Updater_AdminKitConnectionNagentError")]
        AdminKitConnectionNagentError = 46,

        /// <summary>
        ///   Error of physical connection to Master Administration Server
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitConnectionServerError)]
        [Description("Connection to Master Administration Server physical error")]
        [LocalizationId("Updater_AdminKitConnectionServerError")]
        AdminKitConnectionServerError = 47,

        /// <summary>
        ///   Connection to Administration Kit Server failed, unknown error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitCannotConnectToServer)]
        [Description("Connection to Administration Server failed, unknown error")]
        [LocalizationId("Updater_AdminKitCannotConnectToServer")]
        AdminKitCannotConnectToServer = 48,

        /// <summary>
        ///   Failed to receive file from Administration Server, invalid arguments for transport
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitWrongArguments)]
        [Description("Failed to receive file from Administration Server, invalid arguments for transport")]
        [LocalizationId("Updater_AdminKitWrongArguments")]
        AdminKitWrongArguments = 49,

        /// <summary>
        ///   Failed to receive file, Administration Kit transport file receive error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitErrorInOperation)]
        [Description("Failed to receive file, Administration Kit transport file receive error")]
        [LocalizationId("Updater_AdminKitErrorInOperation")]
        AdminKitErrorInOperation = 50,

        /// <summary>
        ///   Failed to receive file, unknown Administration Kit transport receive operation error
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.AdminKitUnknownError)]
        [Description("Failed to receive file, unknown Administration Kit transport receive operation error")]
        [LocalizationId("Updater_AdminKitUnknownError")]
        AdminKitUnknownError = 51,

        /// <summary>
        ///   Initial backup operation failed.
        /// </summary>
        [Description("Initial backup operation failed.")]
        [LocalizationId("Updater_InitialBackupFailed")]
        InitialBackupFailed = 52,

        /// <summary>
        ///   Rollback operation failed.
        /// </summary>
        [Description("Rollback operation failed.")]
        [LocalizationId("Updater_RollbackFailed")]
        RollbackFailed = 53,

        /// <summary>
        ///   Scanner reloading failed.
        /// </summary>
        [Description("Scanner reloading failed.")]
        [LocalizationId("Updater_ScannersReloadFailed")]
        ScannersReloadFailed = 54,

        /// <summary>
        ///   Updater service instantination failed.
        /// </summary>
        [Description("Updater service instantination failed.")]
        [LocalizationId("Updater_UpdaterServiceInstantinationFailed")]
        UpdaterServiceInstantinationFailed = 55,

        /// <summary>
        ///   Custom step error.
        /// </summary>
        [Description(@"Bases compilation failed.")]
        [LocalizationId("Updater_CustomStepFailed")]
        CustomStepFailed = 56,

        /// <summary>
        /// Mapped codes resume at 58 after the 52 to 56 block, which has no EnumMapping attributes;
        /// 57 has no member, so casting 57 to this enum gives a value that Enum.IsDefined reports
        /// as undefined.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.FilesDownloaded)]
        [Description("Files downloaded")]
        [LocalizationId("Updater_FilesDownloaded")]
        FilesDownloaded = 58,

        /// <summary>
        /// Value 59 pairs with the interop ScannerStopped member; ScannersReloadFailed (54), the
        /// other scanner-related code, is declared without any EnumMapping.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ScannerStopped)]
        [Description("Scanner stopped")]
        [LocalizationId("Updater_ScannerStopped")]
        ScannerStopped = 59,

        /// <summary>
        /// Kept apart from BasesCheckFailed (39), whose text says the application aborted after
        /// checking the downloaded bases; this member's text names a timeout instead.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesCheckTimedOut)]
        [Description("Bases check timed out")]
        [LocalizationId("Updater_BasesCheckTimedOut")]
        BasesCheckTimedOut = 60,

        /// <summary>
        /// Value 61; BasesDatabaseCorrupted (70) and BasesIntegrityCheckError (93) are separate
        /// members, each with its own interop mapping and localization key.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CorruptedBasesFound)]
        [Description("Corrupted bases found")]
        [LocalizationId("Updater_CorruptedBasesFound")]
        CorruptedBasesFound = 61,

        /// <summary>
        /// ErrorUnpackingFile (76) is a distinct member, so code that matches only this value does
        /// not catch unpacking failures reported under 76.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.GzipError)]
        [Description("Gzip error")]
        [LocalizationId("Updater_GzipError")]
        GzipError = 62,

        /// <summary>
        /// Value 63, mapped to the interop member of the same name; its Description and
        /// LocalizationId follow the same name-derived pattern as the rest of the 58 to 102 block.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CoolOff)]
        [Description("Cool off")]
        [LocalizationId("Updater_CoolOff")]
        CoolOff = 63,

        /// <summary>
        /// Value 64; like every member, this code for a localization failure carries its own
        /// localization key.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.LocalizationError)]
        [Description("Localization error")]
        [LocalizationId("Updater_LocalizationError")]
        LocalizationError = 64,

        /// <summary>
        /// Values 65 to 69 name folders: bases Accessable (65) or not found (66), temp not found
        /// (67), and backup Accessable (68) or not found (69).
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesFolderNotAccessable)]
        [Description("Bases folder not accessable")]
        [LocalizationId("Updater_BasesFolderNotAccessable")]
        BasesFolderNotAccessable = 65,

        /// <summary>
        /// Distinct from NoSuchFileOrDirectory (3), whose summary speaks of missing files or
        /// directories in general; this member and its temp and backup neighbours name the folder
        /// involved.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesFolderNotFound)]
        [Description("Bases folder not found")]
        [LocalizationId("Updater_BasesFolderNotFound")]
        BasesFolderNotFound = 66,

        /// <summary>
        /// The temp folder has only a not-found code, with no Accessable counterpart of the kind
        /// bases (65) and backup (68) have.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.TempFolderNotFound)]
        [Description("Temp folder not found")]
        [LocalizationId("Updater_TempFolderNotFound")]
        TempFolderNotFound = 67,

        /// <summary>
        /// Backup-related codes are spread out: InitialBackupFailed at 52 without a mapping, this
        /// folder pair at 68 and 69, and CantMoveFileToBackup, CantCreateDirectoryForBackup and
        /// CantCopyFileToBackup at 87, 89 and 90.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BackupFolderNotAccessable)]
        [Description("Backup folder not accessable")]
        [LocalizationId("Updater_BackupFolderNotAccessable")]
        BackupFolderNotAccessable = 68,

        /// <summary>
        /// Value 69 closes the folder group; the spelling Accessable in neighbouring names also
        /// appears in their LocalizationId keys, so renaming a member leaves its key unchanged
        /// unless the attribute is edited as well.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BackupFolderNotFound)]
        [Description("Backup folder not found")]
        [LocalizationId("Updater_BackupFolderNotFound")]
        BackupFolderNotFound = 69,

        /// <summary>
        /// The explicit value 70 keeps this number stable for any stored or compared ResultCode
        /// even if members above it are added or moved.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesDatabaseCorrupted)]
        [Description("Bases database corrupted")]
        [LocalizationId("Updater_BasesDatabaseCorrupted")]
        BasesDatabaseCorrupted = 70,

        /// <summary>
        /// Manifest codes are missing (71), corrupted (72), local manifest not loaded (84),
        /// download manifest not loaded (91) and validation error (97), each with its own interop
        /// mapping.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ManifestFileIsMissing)]
        [Description("Manifest file is missing")]
        [LocalizationId("Updater_ManifestFileIsMissing")]
        ManifestFileIsMissing = 71,

        /// <summary>
        /// Compare UpdateDescriptionDamaged (22), whose text covers an index file that is not valid
        /// XML or does not exist; the two are separate values with separate keys.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ManifestFileIsCorrupted)]
        [Description("Manifest file is corrupted")]
        [LocalizationId("Updater_ManifestFileIsCorrupted")]
        ManifestFileIsCorrupted = 72,

        /// <summary>
        /// Values 73 to 81 name single file or directory operations: delete, restore, handle,
        /// unpack, remove directory, check, move file, move directory and copy directory.
        /// GenericFileOperationFailure (18) sits outside this run.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorDeletingFile)]
        [Description("Error deleting file")]
        [LocalizationId("Updater_ErrorDeletingFile")]
        ErrorDeletingFile = 73,

        /// <summary>
        /// Separate from CantRestoreFileFromBackup (92) and from RollbackFailed (53), which has no
        /// mapping; each restore-related failure has its own value.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorRestoreFile)]
        [Description("Error restore file")]
        [LocalizationId("Updater_ErrorRestoreFile")]
        ErrorRestoreFile = 74,

        /// <summary>
        /// Value 75, mapped to the interop ErrorHandlingFile member; like its neighbours it has no
        /// XML summary, so the Description string is its only in-code text.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorHandlingFile)]
        [Description("Error handling file")]
        [LocalizationId("Updater_ErrorHandlingFile")]
        ErrorHandlingFile = 75,

        /// <summary>
        /// Unpacking has its own code here and GzipError (62) has another, so a handler that treats
        /// archive failures alike has to test both values.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorUnpackingFile)]
        [Description("Error unpacking file")]
        [LocalizationId("Updater_ErrorUnpackingFile")]
        ErrorUnpackingFile = 76,

        /// <summary>
        /// Directory removal (77) sits beside ErrorDeletingFile (73) for files; moving and copying
        /// directories follow at 80 and 81.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorRemovingDirectory)]
        [Description("Error removing directory")]
        [LocalizationId("Updater_ErrorRemovingDirectory")]
        ErrorRemovingDirectory = 77,

        /// <summary>
        /// File checking at 78 is separate from BasesIntegrityCheckError (93) and InvalidFilesFound
        /// (94), each with its own mapping and key.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorCheckingFile)]
        [Description("Error checking file")]
        [LocalizationId("Updater_ErrorCheckingFile")]
        ErrorCheckingFile = 78,

        /// <summary>
        /// Moving a file (79) and moving a directory (80) are distinct codes, as are
        /// CantSaveFileToNewLocation (86) and CantMoveFileToBackup (87).
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorMovingFile)]
        [Description("Error moving file")]
        [LocalizationId("Updater_ErrorMovingFile")]
        ErrorMovingFile = 79,

        /// <summary>
        /// Value 80; the EnumMapping attribute names the interop member rather than a number, so
        /// the pairing follows the name.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorMovingDirectory)]
        [Description("Error moving directory")]
        [LocalizationId("Updater_ErrorMovingDirectory")]
        ErrorMovingDirectory = 80,

        /// <summary>
        /// Directory copy failure at 81 closes the file-operation run that began at 73; copying a
        /// single file to backup is CantCopyFileToBackup (90).
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorCopyingDirectory)]
        [Description("Error copying directory")]
        [LocalizationId("Updater_ErrorCopyingDirectory")]
        ErrorCopyingDirectory = 81,

        /// <summary>
        /// Value 82; a full disk gets its own code rather than falling under
        /// GenericFileOperationFailure (18) or the per-operation codes 73 to 81.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorDiskFull)]
        [Description("Error disk full")]
        [LocalizationId("Updater_ErrorDiskFull")]
        ErrorDiskFull = 82,

        /// <summary>
        /// Value 83; for every member except ApplicationIsNotActivated, the LocalizationId is
        /// Updater_ followed by the member's own name, as here.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorGettingFileList)]
        [Description("Error getting file list")]
        [LocalizationId("Updater_ErrorGettingFileList")]
        ErrorGettingFileList = 83,

        /// <summary>
        /// A failure to load the local manifest (84) is kept apart from the download-side one at
        /// 91, so the two sides can be told apart.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantLoadLocalManifest)]
        [Description("Cant load local manifest")]
        [LocalizationId("Updater_CantLoadLocalManifest")]
        CantLoadLocalManifest = 84,

        /// <summary>
        /// Value 85, mapped to the interop member of the same name; its Description repeats the
        /// name's wording.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ErrorBuildingAutomatPattern)]
        [Description("Error building automat pattern")]
        [LocalizationId("Updater_ErrorBuildingAutomatPattern")]
        ErrorBuildingAutomatPattern = 85,

        /// <summary>
        /// Value 86; together with 87, 89 and 90 it forms a run of Cant-prefixed file codes, broken
        /// at 88 by UpdateStepException.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantSaveFileToNewLocation)]
        [Description("Cant save file to new location")]
        [LocalizationId("Updater_CantSaveFileToNewLocation")]
        CantSaveFileToNewLocation = 86,

        /// <summary>
        /// Moving to backup (87) and copying to backup (90) are separate codes, so the two backup
        /// operations can be told apart.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantMoveFileToBackup)]
        [Description("Cant move file to backup")]
        [LocalizationId("Updater_CantMoveFileToBackup")]
        CantMoveFileToBackup = 87,

        /// <summary>
        /// Value 88 breaks the Cant-prefixed run; it is distinct from
        /// UpdaterServiceInstantinationFailed (55) and CustomStepFailed (56), both declared without
        /// an EnumMapping.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.UpdateStepException)]
        [Description("Update step exception")]
        [LocalizationId("Updater_UpdateStepException")]
        UpdateStepException = 88,

        /// <summary>
        /// Creating a directory for backup (89) is separate from FailedToCreateFolder (1), the
        /// general folder-creation code at the top of the enum.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantCreateDirectoryForBackup)]
        [Description("Cant create directory for backup")]
        [LocalizationId("Updater_CantCreateDirectoryForBackup")]
        CantCreateDirectoryForBackup = 89,

        /// <summary>
        /// Value 90; CantMoveFileToBackup (87) is the move counterpart and
        /// CantRestoreFileFromBackup (92) is the reverse direction.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantCopyFileToBackup)]
        [Description("Cant copy file to backup")]
        [LocalizationId("Updater_CantCopyFileToBackup")]
        CantCopyFileToBackup = 90,

        /// <summary>
        /// Download-side counterpart of CantLoadLocalManifest (84); ManifestFileIsMissing (71) and
        /// ManifestFileIsCorrupted (72) are separate members again.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantLoadDownloadManifest)]
        [Description("Cant load download manifest")]
        [LocalizationId("Updater_CantLoadDownloadManifest")]
        CantLoadDownloadManifest = 91,

        /// <summary>
        /// Value 92; restore failures now span three codes, RollbackFailed (53, unmapped),
        /// ErrorRestoreFile (74) and this one, so a check for restore failures must list each one
        /// it means to catch.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.CantRestoreFileFromBackup)]
        [Description("Cant restore file from backup")]
        [LocalizationId("Updater_CantRestoreFileFromBackup")]
        CantRestoreFileFromBackup = 92,

        /// <summary>
        /// Value 93; the corruption and integrity codes 61, 70 and 93 are separate members, each
        /// mapped to its own interop value.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.BasesIntegrityCheckError)]
        [Description("Bases integrity check error")]
        [LocalizationId("Updater_BasesIntegrityCheckError")]
        BasesIntegrityCheckError = 93,

        /// <summary>
        /// Value 94, mapped by name; its Description uses the same words as the name.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.InvalidFilesFound)]
        [Description("Invalid files found")]
        [LocalizationId("Updater_InvalidFilesFound")]
        InvalidFilesFound = 94,

        /// <summary>
        /// Poll failure (95) and poll abort (96) are two codes, both separate from Cancelled (19),
        /// whose summary names a stop on user request.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.PollFailed)]
        [Description("Poll failed")]
        [LocalizationId("Updater_PollFailed")]
        PollFailed = 95,

        /// <summary>
        /// Value 96 differs from Cancelled (19), so a comparison with Cancelled does not match an
        /// aborted poll.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.PollAborted)]
        [Description("Poll aborted")]
        [LocalizationId("Updater_PollAborted")]
        PollAborted = 96,

        /// <summary>
        /// Last of the manifest codes (71, 72, 84, 91, 97); a validation failure has its own value,
        /// apart from missing or corrupted.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.ManifestFileValidationError)]
        [Description("Manifest file validation error")]
        [LocalizationId("Updater_ManifestFileValidationError")]
        ManifestFileValidationError = 97,

        /// <summary>
        /// Values 98 to 101 form a two-by-two grid: local (98, 100) against downloaded (99, 101)
        /// bases, and Error (98, 99) against Failed (100, 101) smoke-test outcomes.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.LocalBasesSmokeTestError)]
        [Description("Local bases smoke test error")]
        [LocalizationId("Updater_LocalBasesSmokeTestError")]
        LocalBasesSmokeTestError = 98,

        /// <summary>
        /// Downloaded counterpart of 98; IBasesSmokeTester.PerformBasesSmokeTest returns only a
        /// bool, so that method cannot itself return any of these codes.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DownloadedBasesSmokeTestError)]
        [Description("Downloaded bases smoke test error")]
        [LocalizationId("Updater_DownloadedBasesSmokeTestError")]
        DownloadedBasesSmokeTestError = 99,

        /// <summary>
        /// Failed rather than Error: a value separate from 98, with its own mapping and key, so the
        /// two never compare equal.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.LocalBasesSmokeTestFailed)]
        [Description("Local bases smoke test failed")]
        [LocalizationId("Updater_LocalBasesSmokeTestFailed")]
        LocalBasesSmokeTestFailed = 100,

        /// <summary>
        /// Value 101 completes the smoke-test grid; DownloadedBasesSmokeTestError (99) is the Error
        /// variant on the downloaded side.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.DownloadedBasesSmokeTestFailed)]
        [Description("Downloaded bases smoke test failed")]
        [LocalizationId("Updater_DownloadedBasesSmokeTestFailed")]
        DownloadedBasesSmokeTestFailed = 101,

        /// <summary>
        /// Highest value, 102; a new member takes 103 or a free gap such as 57, and a new mapped
        /// member also needs a matching Updater.Interop.ResultCode entry for its EnumMapping to
        /// compile.
        /// </summary>
        [EnumMapping(Updater.Interop.ResultCode.StopBasesLoadingError)]
        [Description("Stop bases loading error")]
        [LocalizationId("Updater_StopBasesLoadingError")]
        StopBasesLoadingError = 102,
    }
}
