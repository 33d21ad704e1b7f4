/*
 * Deletes every backup object that matches a set of conditions, in pages of 100, on a background
 * job while a stoppable progress tracker shows progress. ShowBackupCleanerDialog creates the
 * tracker, queues DeleteObjects on the job executer with that tracker, and then runs the tracker.
 * DeleteObjects counts the matching objects and keeps fetching and deleting the first page until
 * that count is reached, a stop is requested or a page comes back empty, and then it reports
 * completion. An exception raised by the job is thrown again through the synchronization context.
 */
using System;
using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;
using Lanrodex.Ui.Mmc.Backup.Db;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Ui.Mmc;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class BackupCleanerDialog : IBackupCleanerDialog
    {
        #region .ctor

        public BackupCleanerDialog(
            IStoppableProgressTrackerFacility stoppableProgressTrackerFacility,
            ISynchronizationContext synchronizationContext,
            IJobExecuter jobExecuter,
            IBackupPresentation backupPresentation,
            IXmlSerializerProvider xmlSerializerProvider,
            IBackupedObjectActionsExecuter backupedObjectActionsExecuter,
            IResourceProvider resourceProvider,
            string uiCultureName
            )
        {
            // Each service dependency is checked for null by passing them together as an anonymous
            // object; the culture name is checked separately below because it must also be
            // non-empty.
            AdvancedGuard.CheckValuesNotNull(
                new
                    {
                        stoppableProgressTrackerFacility,
                        synchronizationContext,
                        jobExecuter,
                        backupPresentation,
                        xmlSerializerProvider,
                        backupedObjectActionsExecuter,
                        resourceProvider
                    } );
            
            _synchronizationContext = synchronizationContext;
            _jobExecuter = jobExecuter;
            _backupPresentation = backupPresentation;
            _xmlSerializerProvider = xmlSerializerProvider;
            _backupedObjectActionsExecuter = backupedObjectActionsExecuter;

            _progressTrackerFacility = stoppableProgressTrackerFacility;
            _resourceProvider = resourceProvider;

            _uiCultureName = Guard.GetNotEmpty( uiCultureName, "uiCultureName" );
        }
        #endregion
        #region Implementation of IBackupCleanerDialog

        /// <summary>
        /// <see cref="IBackupCleanerDialog.ShowBackupCleanerDialog"/>
        /// </summary>
        public void ShowBackupCleanerDialog( BackupPropertyCondition[] conditions, SortingRule orderBy )
        {
            // The job and the progress run share this one tracker instance, and it is disposed
            // when RunProgressTracker returns; the job is added to the executer before the tracker
            // is run.
            using ( var tracker = _progressTrackerFacility.CreateProgressTracker( _resourceProvider.GetString_Backup_ObjectsDeletingDialogCaption(), true ) )
            {
                _jobExecuter.Add( () => DeleteObjects( _synchronizationContext, tracker, conditions, orderBy ) );
                _progressTrackerFacility.RunProgressTracker( tracker );
            }
        }
        #endregion
        #region Private methods
        
        private void DeleteObjects( ISynchronizationContext synchronizationContext, IStoppableProgressTracker tracker, BackupPropertyCondition[] conditions, SortingRule orderBy )
        {
            const int pageSize = 100;
            try
            {
                // The total is read once, before any deletion, and becomes the tracker's
                // TotalWork; the loop stops after this many deletions even if more objects match
                // by then.
                int totalToDelete = _backupPresentation.GetBriefCollectionSummary( _uiCultureName, conditions ).ObjectCount;
                tracker.TotalWork = totalToDelete;

                int totalDeleted = 0;
                // Worked case with 250 matches: the passes delete 100, 100 and 50, totalDeleted
                // reaches 250 and the loop ends. A stop request is checked only between passes, so
                // a page already fetched is still deleted.
                while ( !tracker.ShouldStop && totalDeleted < totalToDelete )
                {
                    const int firstPageIndex = 0;
                    const int expectedPagesCount = 1;
                    // Page index 0 is requested on every pass. This relies on the objects deleted
                    // in the previous pass no longer matching the conditions, so the next matching
                    // objects move to the front.
                    var fetchedPage = _backupPresentation.FetchPage( _uiCultureName, pageSize, firstPageIndex, expectedPagesCount, conditions, orderBy );
                    QuarantineBackupMetadata.TypedQuarantineMetadata[] meteDatas = fetchedPage.GetTypedQuarantineMetadatas( _xmlSerializerProvider );
                    // An empty page ends the loop early, for example when fewer objects remain
                    // than were counted. Without this check totalDeleted would stop growing and
                    // the loop would never end.
                    if ( 0 == meteDatas.Length )
                       break;

                    _backupedObjectActionsExecuter.DeleteObjects( meteDatas );

                    totalDeleted += meteDatas.Length;
                    tracker.WorkProcessed = totalDeleted;
                }
            }
            catch ( Exception e )
            {
                // The caught exception is thrown inside a delegate sent to the synchronization
                // context, so it is raised there rather than on the job's own thread.
                synchronizationContext.Send( ( () => { throw e; } ) );
            }
            // This call follows the try/catch, so completion is reported whether the loop ended on
            // the count, on a stop request or on an empty page.
            tracker.ReportCompletion();
        }
        #endregion
        #region private

        private readonly IStoppableProgressTrackerFacility _progressTrackerFacility;
        private readonly ISynchronizationContext _synchronizationContext;
        private readonly IResourceProvider _resourceProvider;
        private readonly IJobExecuter _jobExecuter;
        private readonly IBackupPresentation _backupPresentation;
        private readonly IXmlSerializerProvider _xmlSerializerProvider;
        private readonly IBackupedObjectActionsExecuter _backupedObjectActionsExecuter;
        private readonly string _uiCultureName;
        #endregion
    }
}
