/*
 * Provides client-side actions on backed-up objects, here saving one object to a file the user
 * picks. SaveObjectToDisk asks for a path through a save dialog whose defaults come from the
 * object's type. It then runs a cancellable tracked operation that fetches the object's stream
 * from the executer and copies it in 4 KB chunks to a temporary file. Only if the copy was not
 * cancelled does that file replace the destination. The completion step shows a message box with
 * success or failure, and cancellation checks before, during and after the copy keep a cancelled
 * save from touching the chosen file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Utilities;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Lanrodex.Ui.Mmc.Backup.Forms;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Microsoft.ManagementConsole.Advanced;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
    public class WellKnownClientSideBackupActions
    {
        readonly IBackupedObjectActionsExecuter _backupedObjectActionsExecuter;
        readonly IDialogPresenter _dialogPresenter;
        readonly ITrackableAsyncOperationPerformer _trackableAsyncOperationPerformer;
        readonly IResourceProvider _resourceProvider;

        public WellKnownClientSideBackupActions(IBackupedObjectActionsExecuter backupedObjectActionsExecuter, IDialogPresenter dialogPresenter, ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(backupedObjectActionsExecuter, dialogPresenter, trackableAsyncOperationPerformer, resourceProvider);

            _backupedObjectActionsExecuter = backupedObjectActionsExecuter;
            _dialogPresenter = dialogPresenter;
            _trackableAsyncOperationPerformer = trackableAsyncOperationPerformer;
            _resourceProvider = resourceProvider;
        }

        public Action<TypedQuarantineMetadata> ObjectSaver
        {
            get
            {
                return SaveObjectToDisk;
            }
        }

        void SaveObjectToDisk(TypedQuarantineMetadata metadata)
        {
            var destinationFilePath = GetFilePathFromUser(EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_ObjectStreamFilePathDialogTitle(_resourceProvider), metadata);
            // An empty path means the dialog was not confirmed with OK, so no operation is
            // started.
            if (string.IsNullOrEmpty(destinationFilePath))
            {
                return;
            }

            var description = new DelegatingAsyncOperationDescription(
                EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_SaveObjectToDisk(_resourceProvider),
                delegate(IOperationTracker operationTracker)
                    {
                        // The message is chosen here inside the operation, but the dialog appears
                        // only when the performer invokes the returned completion delegate. A
                        // cancelled copy produces the not-saved message.
                        var resultingMessage = TryGetObjectStreamAndSaveItToDesignatedFile(metadata, destinationFilePath, operationTracker)
                                                   ? EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_SaveObjectToDiskSucceded(_resourceProvider)
                                                   : EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_ObjectWasNotSavedToDisk(_resourceProvider);

                        return delegate
                                   {
                                       _dialogPresenter.ShowDialog(new MessageBoxParameters
                                       {
                                           Caption = EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_SaveObjectToDisk(_resourceProvider),
                                           Text = resultingMessage,
                                           Buttons = MessageBoxButtons.OK,
                                           Icon = MessageBoxIcon.Asterisk
                                       });

                                   };
                    })
                              {
                                  CancellationMode = OperationCancellationMode.Cancellable,
                              };

            _trackableAsyncOperationPerformer.Execute(description);
        }

        #region saving object to disk

        /// <summary>
        /// Suggests a default name and extension from the object type: messages as eml and message
        /// bodies as txt, both named by subject; attachments keep their own name and extension.
        /// </summary>
        internal static SaveFileDialog CreateSaveFileDialog(string filePathDialogTitle, TypedQuarantineMetadata metadata)
        {
            AdvancedGuard.CheckValuesNotNull(filePathDialogTitle, metadata);

            // Any other metadata type leaves both defaults empty, which gives the dialog no
            // suggested name and only an all-files filter.
            var defaultExtensionWithoutDot = string.Empty;
            var defaultFileName = string.Empty;
            switch (metadata.Payload.Type)
            {
                case MetadataType.Message:
                    defaultExtensionWithoutDot = "eml";
                    defaultFileName = metadata.Payload.Subject;
                    break;
                case MetadataType.MessageBody:
                    defaultExtensionWithoutDot = "txt";
                    defaultFileName = metadata.Payload.Subject;
                    break;
                case MetadataType.Attachment:
                    // For an attachment named report.PDF, the extension becomes PDF and the
                    // suggested name stays report.PDF.
                    defaultFileName = metadata.Payload.ObjectName;
                    defaultExtensionWithoutDot = GetFileExtensionWithoutDot(defaultFileName);
                    break;
            }
            return new SaveFileDialog
                       {
                           Title = filePathDialogTitle,
                           CheckFileExists = false,
                           CheckPathExists = true,
                           AddExtension = true,
                           DefaultExt = defaultExtensionWithoutDot,
                           FileName = CreateSafeDefaultFileName(defaultFileName),
                           Filter = CreateDefaultFilter(defaultExtensionWithoutDot)
                       };
        }

        static string GetFileExtensionWithoutDot(string fileName)
        {
            // Path.GetExtension returns the extension with its leading dot, or an empty string
            // when there is none. The dot is then stripped, so a.tar.gz gives gz.
            var result = Path.GetExtension(fileName) ?? string.Empty;
            if (!result.StartsWith("."))
            {
                return result;
            }
            else
            {
                return result.Remove(0, 1);
            }
        }

        static string CreateDefaultFilter(string extension)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(extension))
            {
                // For the extension eml, the filter becomes *.eml|*.eml|*.*|*.*, so the
                // type-specific entry is listed first.
                result = string.Format("*.{0}|*.{0}|", extension);
            }
            result += "*.*|*.*";

            return result;
        }

        static string CreateSafeDefaultFileName(IEnumerable<char> fileName)
        {
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            // Each invalid file-name character is replaced one for one by an underscore, so the
            // length stays the same. For example, the subject Re: a/b becomes Re_ a_b.
            return new string(fileName.Select(character => invalidFileNameChars.Contains(character) ? '_' : character).ToArray());
        }

        static bool CopyStreamToFileWithPossibleCancellationByOperationTracker(Stream source, string destinationFilePath, IOperationTracker operationTracker)
        {
            // A stop request before copying returns false without reading the source or creating a
            // temporary file.
            if (operationTracker.ShouldStop)
            {
                return false;
            }
            else
            {
                return CopySourceStreamToDestinationFileOrDoNothingIfCancelled(source, destinationFilePath, operationTracker);
            }
        }

        static bool CopySourceStreamToDestinationFileOrDoNothingIfCancelled(Stream source, string destinationFilePath, IOperationTracker operationTracker)
        {
            // The data goes to a temporary file first, so a cancelled or failed transfer leaves
            // the destination untouched. The holder is released at the end of this using block.
            using (var temporaryDestination = new TempFileHolder())
            {
                using (var destinationStream = temporaryDestination.OpenStream())
                {
                    CopySourceStreamToDestinationStream(operationTracker, source, destinationStream);
                }
                // This second check is needed because the chunk copy returns silently on
                // cancellation, which leaves the temporary file incomplete.
                if (operationTracker.ShouldStop)
                {
                    return false;
                }
                else
                {
                    CopyTemporaryFileToDestinationFile(temporaryDestination, destinationFilePath);
                }
            }
            return true;
        }

        static void CopyTemporaryFileToDestinationFile(TempFileHolder temporaryDestination, string destinationFilePath)
        {
            // The existing destination is deleted first because File.Copy without overwrite throws
            // when the target exists. File.Delete does nothing if the file is absent.
            File.Delete(destinationFilePath);
            File.Copy(temporaryDestination.Filename, destinationFilePath);
        }

        static void CopySourceStreamToDestinationStream(IOperationTracker operationTracker, Stream source, Stream destination)
        {
            const int bufferSize = 4 * 1024; //4KB

            var buffer = new byte[bufferSize];
            int numberOfBytesRead;
            // Each pass checks for cancellation, then writes whatever was read. The final
            // zero-byte read writes nothing and ends the loop. A 10,000-byte source typically
            // takes reads of 4096, 4096, 1808 and 0.
            do
            {
                if (operationTracker.ShouldStop)
                {
                    return;
                }
                numberOfBytesRead = source.Read(buffer, 0, bufferSize);
                destination.Write(buffer, 0, numberOfBytesRead);
            } while (numberOfBytesRead > 0);
            destination.Flush();
        }

        string GetFilePathFromUser(string filePathDialogTitle, TypedQuarantineMetadata metadata)
        {
            var saveFileDialog = CreateSaveFileDialog(filePathDialogTitle, metadata);
            var dialogResult = _dialogPresenter.ShowDialog(saveFileDialog);
            // Any result other than OK, such as Cancel, becomes an empty string, which
            // SaveObjectToDisk treats as no path chosen.
            return dialogResult == DialogResult.OK ? saveFileDialog.FileName : string.Empty;
        }

        bool TryGetObjectStreamAndSaveItToDesignatedFile(TypedQuarantineMetadata metadata, string destinationFilePath, IOperationTracker operationTracker)
        {
            // The source stream is disposed after the copy, whether it succeeds or throws. The
            // lambda supplies the ContractViolationException that GetNotNull uses for a null
            // stream.
            using (var sourceStream = _backupedObjectActionsExecuter.GetObjectStream(metadata).GetNotNull(() => new ContractViolationException("_backupedObjectActionsExecuter.GetObjectStream() should not return null.")))
            {
                return CopyStreamToFileWithPossibleCancellationByOperationTracker(sourceStream, destinationFilePath, operationTracker);
            }
        }
        #endregion
    }
}
