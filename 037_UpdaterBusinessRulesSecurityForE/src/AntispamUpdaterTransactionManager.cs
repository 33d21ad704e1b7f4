/*
 * Binds the failure-recording transaction manager to the antispam transaction and status subsets.
 * A rollback of an antispam update therefore marks the antispam status as UpdaterFailure with
 * state UpdatedWithFailure.
 */
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using Updater.BusinessRules.UpdaterTransactions;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class AntispamUpdaterTransactionManager : UpdaterTransactionManagerSavingUpdaterFailureToSubset<IAntispamUpdaterTransactionSubset, IAntispamUpdateStatusSubset>
    {
        public AntispamUpdaterTransactionManager(IBasesBackuper basesBackuper, IConfigurationManager configurationManager, IComponentLogger<UpdaterTransactionManagerEvents> logger) : base(basesBackuper, configurationManager, logger)
        {
        }

    }
}
