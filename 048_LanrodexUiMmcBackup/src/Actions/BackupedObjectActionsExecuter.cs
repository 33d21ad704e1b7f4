/*
 * Runs operations on backed-up objects through per-server remote backup services obtained from the
 * backup connector. Delete, send-to-analysis and send-to-recipients are exposed both as methods
 * and as Action delegates. Each groups the metadata by the payload's server host name and gets one
 * action executer per host. It then makes one ExecuteAction call per object, with a fixed
 * operation id string and the invariant culture name, and disposes the executer if it is
 * disposable. GetObjectStream instead opens a backup presentation on the object's host and wraps
 * the stream it returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Lanrodex.Ui.Mmc.Backup.Model;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
    public class BackupedObjectActionsExecuter : IBackupedObjectActionsExecuter
    {
        readonly IBackupConnector _backupConnector;
        /// <summary>
        /// This value is sent as the culture argument of every remote call. It is the invariant
        /// culture's name, not the current UI culture.
        /// </summary>
        readonly string _backupCultureName = CultureInfo.InvariantCulture.Name;

        public BackupedObjectActionsExecuter(IBackupConnector backupConnector)
        {
            AdvancedGuard.CheckValuesNotNull(backupConnector);
            _backupConnector = backupConnector;
        }

        #region IBackupedObjectActionsExecuter Members

        public Action<TypedQuarantineMetadata> DeleteObjectAction
        {
            get
            {
                // The single object is wrapped in a one-element array so that deleting one object
                // takes the same grouped path as deleting a batch.
                return metadata => DeleteObjects(new[] { metadata });
            }
        }

        public Action<TypedQuarantineMetadata> SendObjectToAnalysisAction
        {
            get
            {
                return SendObjectToAnalysis;
            }
        }

        public Action<TypedQuarantineMetadata> SendObjectToRecipientsAction
        {
            get
            {
                return SendObjectToRecipients;
            }
        }

        public Stream GetObjectStream(TypedQuarantineMetadata objectMetadata)
        {
            AdvancedGuard.CheckValuesNotNull(objectMetadata);
            // The presentation is disposed when this method returns. Only the adapter over its
            // stream reaches the caller.
            using (var presentation = _backupConnector.GetBackupPresentation(objectMetadata.Payload.ServerHostName))
            {
                var stream = presentation.GetObjectStream(_backupCultureName, objectMetadata.MetadataId);
                return new ComStreamToStreamAdapter(stream);
            }
        }

        public void DeleteObjects(IEnumerable<TypedQuarantineMetadata> objectMetadatas)
        {
            AdvancedGuard.CheckValuesNotNull(objectMetadatas);
            ExecuteUsingRemoteBackupActionExecuter(objectMetadatas, "delete backup objects");
        }

        public void SendObjectToAnalysis(TypedQuarantineMetadata objectMetadata)
        {
            AdvancedGuard.CheckValuesNotNull(objectMetadata);
            ExecuteUsingRemoteBackupActionExecuter(objectMetadata, "send backup objects for analysis");
        }

        public void SendObjectToRecipients(TypedQuarantineMetadata objectMetadata)
        {
            AdvancedGuard.CheckValuesNotNull(objectMetadata);
            ExecuteUsingRemoteBackupActionExecuter(objectMetadata, "send backup objects to recipients");
        }

        #endregion

        #region private bits

        void ExecuteUsingRemoteBackupActionExecuter(TypedQuarantineMetadata objectMetadata, string operationId)
        {
            ExecuteUsingRemoteBackupActionExecuter(new[] { objectMetadata }, operationId);
        }

        void ExecuteUsingRemoteBackupActionExecuter(IEnumerable<TypedQuarantineMetadata> objectMetadatas, string operationId)
        {
            // Grouping by host means that three objects on server A and one on server B need two
            // executer lookups and four ExecuteAction calls.
            foreach (var objectsFromOneServer in objectMetadatas.GroupBy(metadata => metadata.Payload.ServerHostName))
            {
                ExecuteUsingRemoteBackupActionExecuter(objectsFromOneServer.Key, objectsFromOneServer, operationId);
            }
        }

        void ExecuteUsingRemoteBackupActionExecuter(string hostName, IEnumerable<TypedQuarantineMetadata> objectMetadatas, string operationId)
        {
            var backupActionExecuter = _backupConnector.GetBackupActionExecuter(hostName);
            foreach (var metadata in objectMetadatas)
            {
                backupActionExecuter.ExecuteAction(operationId, metadata.MetadataId, _backupCultureName);
            }
            // The executer is disposed only when its runtime type implements IDisposable.
            var disposableExecuter = backupActionExecuter as IDisposable;
            if (disposableExecuter != null)
            {
                disposableExecuter.Dispose();
            }
        }

        #endregion
    }
}
