/*
 * Rolls back each given manager's uncompleted update transaction during construction, so creating
 * the object is the whole action and it keeps no state.
 */
using Enterprise.Common;
using Updater.BusinessRules.UpdaterTransactions;
using System.Collections.Generic;

namespace Enterprise.Updater.Tasks
{
	public class UncommitedUpdaterTransactionsRollbacker
	{
		public UncommitedUpdaterTransactionsRollbacker(IEnumerable<IUpdaterTransactionManager> transactionManagers)
		{
			AdvancedGuard.CheckValuesNotNull(transactionManagers);

			foreach (var transactionManager in transactionManagers)
			{
				transactionManager.RollbackUncompletedTransaction();
			}
		}
	}
}
