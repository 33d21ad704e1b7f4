/*
 * Transaction manager that, after the base rollback, loads the TUpdateStatus subset and marks it
 * as an updater failure with state UpdatedWithFailure, then saves it. The configuration manager it
 * keeps is the same instance given to the base class, so this write goes through the same
 * configuration store.
 */
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using Updater.BusinessRules.UpdaterTransactions;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class UpdaterTransactionManagerSavingUpdaterFailureToSubset<TUpdaterTransactionSubset, TUpdateStatus> : UpdaterTransactionManager<TUpdaterTransactionSubset>
        where TUpdaterTransactionSubset : IUpdaterTransactionSubset
        where TUpdateStatus : IUpdateStatus
    {
        public UpdaterTransactionManagerSavingUpdaterFailureToSubset(IBasesBackuper basesBackuper, IConfigurationManager configurationManager, IComponentLogger<UpdaterTransactionManagerEvents> logger) : base(basesBackuper, configurationManager, logger)
        {
            _configurationManager = configurationManager;
        }

        protected override void PerformRollback()
        {
            base.PerformRollback();
            // The failure is recorded only after the base rollback returns; if that rollback
            // throws, the status subset is left untouched.
            SaveUpdaterFailureToSubset();
        }

        private void SaveUpdaterFailureToSubset()
        {
            var updateStatus = _configurationManager.Load<TUpdateStatus>();
            updateStatus.ResultCode = ResultCode.UpdaterFailure;
            updateStatus.Status = LastUpdateState.UpdatedWithFailure;
            _configurationManager.Save(updateStatus);
        }

        private readonly IConfigurationManager _configurationManager;
    }
}
