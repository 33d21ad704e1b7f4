/*
 * Contracts for the transactional update path: backing up and restoring bases, a smoke test, a
 * cancellable update that reports poll results, and begin, commit and rollback of an updater
 * transaction.
 */
namespace Updater.BusinessRules.UpdaterTransactions
{
    public enum BasesBackuperEvents
    {
        BasesWereBackuped,
        BasesWereRestoredFromBackup,
    }

    public interface IBasesBackuper
    {
        void BackupBases();
        void RestoreBasesFromBackup();
    }

    public interface IBasesSmokeTester
    {
        bool PerformBasesSmokeTest();
    }

    public interface ITransactionalUpdateController
    {
        event System.Action<Updater.Service.PollResult> UpdateProgressReported;

        /// <summary>
        /// Besides the returned ResultCode, the continuation takes an UpdateControllerResultCode
        /// separating cancellation from whether anything was downloaded.
        /// </summary>
        Interfaces.ResultCode Update(System.Action<UpdateControllerResultCode> updateContinuation);
        void CancelUpdate();
    }

    public interface IUpdaterTransactionManager
    {
        void BeginTransaction();
        void CommitTransaction();
        void RollbackUncompletedTransaction();
    }

    public enum UpdateControllerResultCode
    {
        Canceled,
        SuccessfulAndSomethingWasDownloaded,
        SuccessfulAndNothingWasDownloaded
    }
}
