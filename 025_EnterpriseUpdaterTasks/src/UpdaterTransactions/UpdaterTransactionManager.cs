/*
 * Wraps a bases update in a backup-based transaction whose in-progress flag is read from and
 * written to a configuration subset through the configuration manager on each access, rather than
 * being cached in a field. BeginTransaction backs up the bases and then sets the flag.
 * CommitTransaction requires the flag to be set and clears it. RollbackUncompletedTransaction
 * restores from backup only while the flag is still set.
 */
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Updater.BusinessRules.UpdaterTransactions;
using Enterprise.Common;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public class UpdaterTransactionManager<TUpdaterTransactionSubset> : IUpdaterTransactionManager
		where TUpdaterTransactionSubset : IUpdaterTransactionSubset
	{
		private readonly IComponentLogger<UpdaterTransactionManagerEvents> _logger;
		private readonly IBasesBackuper _basesBackuper;
		private readonly IConfigurationManager _configurationManager;

		public UpdaterTransactionManager(
			IBasesBackuper basesBackuper, IConfigurationManager configurationManager,
			IComponentLogger<UpdaterTransactionManagerEvents> logger)
		{
			AdvancedGuard.CheckValuesNotNull(basesBackuper, configurationManager, logger);
			_basesBackuper = basesBackuper;
			_configurationManager = configurationManager;
			_logger = logger;
		}

		#region IUpdaterTransactionManager Members

		public void BeginTransaction()
		{
			// The backup runs before the flag is set, so a backup that throws leaves no
			// transaction for a later rollback to act on.
			_basesBackuper.BackupBases();

			UpdateTransactionIsInProgress = true;

			_logger.Write(UpdaterTransactionManagerEvents.TransactionStarted);
		}

		public void CommitTransaction()
		{
			Guard.CheckTrue(UpdateTransactionIsInProgress, "Update transaction was not started: " + typeof(TUpdaterTransactionSubset));

			UpdateTransactionIsInProgress = false;

			_logger.Write(UpdaterTransactionManagerEvents.TransactionCommited);
		}

		public void RollbackUncompletedTransaction()
		{
			if (!UpdateTransactionIsInProgress)
			{
				return;
			}

			PerformRollback();
		}

		#endregion

		protected virtual void PerformRollback()
		{
			_basesBackuper.RestoreBasesFromBackup();

			// The flag is cleared only after the restore, so a restore that throws leaves the flag
			// set and a later rollback attempts the restore again.
			UpdateTransactionIsInProgress = false;

			_logger.Write(UpdaterTransactionManagerEvents.TransactionRollbacked);
		}

		private bool UpdateTransactionIsInProgress
		{
			get
			{
				return
					_configurationManager.Load<TUpdaterTransactionSubset>().UpdateTransactionIsInProgress;
			}
			set
			{
				// Loads a fresh subset, changes only the flag and saves the subset back.
				var subset = _configurationManager.Load<TUpdaterTransactionSubset>();

				subset.UpdateTransactionIsInProgress = value;

				_configurationManager.Save(subset);
			}
		}
	}
}
