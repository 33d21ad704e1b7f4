/*
 * Gives the transaction start, commit and rollback events fixed numeric values.
 */
namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public enum UpdaterTransactionManagerEvents
	{
		TransactionStarted = 0,
		TransactionCommited = 1,
		TransactionRollbacked = 2,
	}	
}
