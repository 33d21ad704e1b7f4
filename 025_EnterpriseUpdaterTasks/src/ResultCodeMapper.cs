/*
 * Translates result codes reported by the updater business rules into the configuration subset's
 * result code enum, so an update outcome can be stored in configuration. A private static
 * dictionary pairs each listed source value with the target value of the same name, and Map looks
 * the source up in it. The table is built once, when the class is first used, and nothing in the
 * class changes it afterwards. A source value without a row makes Map throw rather than fall back
 * to a default, so every new outcome needs a row here before it can be reported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Configuration.Subsets.Updates;
using Updater.BusinessRules.Interfaces;
using ResultCode=Enterprise.Configuration.Subsets.Updates.ResultCode;

namespace Enterprise.Updater.Tasks
{
	/// <summary>
	/// Holds no state apart from the lookup table, so callers need no instance and no setup before
	/// calling Map.
	/// </summary>
	public static class ResultCodeMapper
	{
		/// <summary>
		/// Keys use the fully qualified global:: name because the alias ResultCode in this file
		/// already means the configuration enum, so the short name on each value side is always the
		/// target type. Each key may appear only once: a duplicate in this initializer would make
		/// Dictionary.Add throw ArgumentException during type initialization, which surfaces as a
		/// TypeInitializationException on the first use of the class.
		/// </summary>
		private static readonly IDictionary<global::Updater.BusinessRules.Interfaces.ResultCode, ResultCode> Data = new Dictionary
			<global::Updater.BusinessRules.Interfaces.ResultCode, ResultCode>
				{
					{
						// TransactionalUpdaterBase compares the raw source codes NoError and
						// CoolOff itself, without going through this table.
						global::Updater.BusinessRules.Interfaces.ResultCode.NoError, ResultCode.NoError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.FilesDownloaded, ResultCode.FilesDownloaded
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ScannerStopped, ResultCode.ScannerStopped
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BasesCheckTimedOut, ResultCode.BasesCheckTimedOut
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CorruptedBasesFound, ResultCode.CorruptedBasesFound
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.GzipError,ResultCode.GzipError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CoolOff,ResultCode.CoolOff
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.LocalizationError,ResultCode.LocalizationError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BasesFolderNotAccessable,ResultCode.BasesFolderNotAccessable
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BasesFolderNotFound,ResultCode.BasesFolderNotFound
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.TempFolderNotFound,ResultCode.TempFolderNotFound
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BackupFolderNotAccessable,ResultCode.BackupFolderNotAccessable
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BackupFolderNotFound,ResultCode.BackupFolderNotFound
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BasesDatabaseCorrupted,ResultCode.BasesDatabaseCorrupted
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ManifestFileIsMissing,ResultCode.ManifestFileIsMissing
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ManifestFileIsCorrupted,ResultCode.ManifestFileIsCorrupted
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorDeletingFile,ResultCode.ErrorDeletingFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorRestoreFile,ResultCode.ErrorRestoreFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorHandlingFile,ResultCode.ErrorHandlingFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorUnpackingFile,ResultCode.ErrorUnpackingFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorRemovingDirectory,ResultCode.ErrorRemovingDirectory
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorCheckingFile,ResultCode.ErrorCheckingFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorMovingFile,ResultCode.ErrorMovingFile
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorMovingDirectory,ResultCode.ErrorMovingDirectory
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorCopyingDirectory,ResultCode.ErrorCopyingDirectory
						},
					{
					    global::Updater.BusinessRules.Interfaces.ResultCode.ErrorDiskFull, ResultCode.ErrorDiskFull
					},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorGettingFileList,ResultCode.ErrorGettingFileList
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantLoadLocalManifest,ResultCode.CantLoadLocalManifest
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ErrorBuildingAutomatPattern,ResultCode.ErrorBuildingAutomatPattern
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantSaveFileToNewLocation,ResultCode.CantSaveFileToNewLocation
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantMoveFileToBackup,ResultCode.CantMoveFileToBackup
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.UpdateStepException,ResultCode.UpdateStepException
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantCreateDirectoryForBackup,ResultCode.CantCreateDirectoryForBackup
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantCopyFileToBackup,ResultCode.CantCopyFileToBackup
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantLoadDownloadManifest,ResultCode.CantLoadDownloadManifest
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.CantRestoreFileFromBackup,
						ResultCode.CantRestoreFileFromBackup
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.BasesIntegrityCheckError,ResultCode.BasesIntegrityCheckError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.InvalidFilesFound,ResultCode.InvalidFilesFound
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.PollFailed,ResultCode.PollFailed
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.PollAborted,ResultCode.PollAborted
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.ManifestFileValidationError,ResultCode.ManifestFileValidationError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.LocalBasesSmokeTestError,ResultCode.LocalBasesSmokeTestError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.DownloadedBasesSmokeTestError,ResultCode.DownloadedBasesSmokeTestError
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.LocalBasesSmokeTestFailed,ResultCode.LocalBasesSmokeTestFailed
						},
					{
						global::Updater.BusinessRules.Interfaces.ResultCode.DownloadedBasesSmokeTestFailed,ResultCode.DownloadedBasesSmokeTestFailed
						},
					{
						// This is the last row. A value added to the business-rules enum needs a
						// row here and a matching target value, or Map throws for it.
						global::Updater.BusinessRules.Interfaces.ResultCode.StopBasesLoadingError,ResultCode.StopBasesLoadingError
						},
				};

		/// <summary>
		/// Returns the configuration code paired with source. For example, Map(ErrorDiskFull) finds
		/// the ErrorDiskFull row and returns the configuration enum's ErrorDiskFull. The pairing is
		/// by row, not by numeric value, so the two enums may number their members differently
		/// without breaking the mapping.
		/// </summary>
		public static ResultCode Map(global::Updater.BusinessRules.Interfaces.ResultCode source)
		{
			// This check comes first so that an unmapped value raises an ArgumentException naming
			// the value, instead of the KeyNotFoundException the indexer would throw.
			if (!Data.ContainsKey(source))
			{
				// Invariant culture keeps the message the same on every locale. An enum value with
				// no defined name formats as its number: a cast of 999 gives "Can't find mapping
				// for value 999".
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Can't find mapping for value {0}", source));
			}

			// The lookup is known to succeed at this point, because the check above has already
			// confirmed the key.
			return Data[source];
		}
	}
}
