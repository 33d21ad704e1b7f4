/*
 * Binds the failure-recording transaction manager to the antivirus transaction and status subsets.
 * A rollback of an antivirus update therefore records UpdaterFailure with state UpdatedWithFailure
 * in the antivirus status.
 */
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using Updater.BusinessRules.UpdaterTransactions;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class AntivirusUpdaterTransactionManager : UpdaterTransactionManagerSavingUpdaterFailureToSubset<IAntivirusUpdaterTransactionSubset, IAntivirusUpdateStatusSubset>
    {
        public AntivirusUpdaterTransactionManager(IBasesBackuper basesBackuper, IConfigurationManager configurationManager, IComponentLogger<UpdaterTransactionManagerEvents> logger) : base(basesBackuper, configurationManager, logger)
        {
        }

    }
}
