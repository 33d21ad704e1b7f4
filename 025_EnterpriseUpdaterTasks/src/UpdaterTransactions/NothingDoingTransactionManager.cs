/*
 * A transaction manager whose begin, commit and rollback do nothing, for use where no backup or
 * rollback should happen.
 */
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public sealed class NothingDoingTransactionManager : IUpdaterTransactionManager
	{
		public void BeginTransaction()
		{
		}

		public void CommitTransaction()
		{
		}

		public void RollbackUncompletedTransaction()
		{
		}
	}
}
