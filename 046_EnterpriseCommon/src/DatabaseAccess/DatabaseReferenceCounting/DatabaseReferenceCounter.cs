/*
 * Keeps a shared reference count in a one-row table, dbo.DatabaseReferences, in the database
 * reached through the connection factory. Add creates the table with a count of 1 on first use and
 * increments the count afterwards. ReleaseAndReturnNewCounterValue decrements the count and
 * reports the result, so a caller can tell when the last reference is gone. Each operation runs in
 * its own transaction on the thread's shared connection.
 */
using System.Transactions;

namespace Enterprise.Common.DatabaseAccess.DatabaseReferenceCounting
{
    public class DatabaseReferenceCounter : IDatabaseReferenceCounter
    {
        private readonly IDatabaseConnectionFactory _databaseConnectionFactory;

        public DatabaseReferenceCounter(IDatabaseConnectionFactory databaseConnectionFactory)
        {
            AdvancedGuard.CheckValuesNotNull(databaseConnectionFactory);

            _databaseConnectionFactory = databaseConnectionFactory;
        }

        public void Add()
        {
            // The existence check and the create or increment run in one transaction, under an
            // exclusive application lock it owns, so that concurrent callers are serialized.
            DatabaseUtilities.ExecuteInTransactionScope(
                IsolationLevel.ReadCommitted,
                () =>
                {
                    using (var connection = new ThreadConnection(_databaseConnectionFactory))
                    {
                        // The lock is owned by the transaction, so it is released on commit or
                        // rollback and needs no explicit release call.
                        connection.Connection.ExecuteNonQuery("EXEC sp_getapplock @Resource = 'dbo.DatabaseReferences', @LockMode = 'Exclusive', @LockOwner = 'Transaction'");
                        if (connection.Connection.TableExists("dbo.DatabaseReferences"))
                        {
                            connection.Connection.ExecuteNonQuery("UPDATE dbo.DatabaseReferences SET ReferencesCount = ReferencesCount + 1");
                        }
                        else
                        {
                            connection.Connection.ExecuteNonQuery("CREATE TABLE dbo.DatabaseReferences (ReferencesCount INT NOT NULL)");
                            connection.Connection.ExecuteNonQuery("INSERT INTO dbo.DatabaseReferences VALUES(1)");
                        }
                    }
                });
        }

        /// <summary>
        /// Expects the table to exist already, so Add must have run at least once against this
        /// database.
        /// </summary>
        public int ReleaseAndReturnNewCounterValue()
        {
            var referenceCount = DatabaseUtilities.ExecuteInTransactionScope(
                IsolationLevel.ReadCommitted,
                () =>
                {
                    using (var connection = new ThreadConnection(_databaseConnectionFactory))
                    {
                        connection.Connection.ExecuteNonQuery("UPDATE dbo.DatabaseReferences SET ReferencesCount = ReferencesCount - 1");
                        // The count is read in the same transaction as the decrement, so the new
                        // value is returned: a count of 1 becomes 0, and 0 is returned.
                        var referenceCountBeforeNotDisposed = connection.Connection.ExecuteScalar<int>("SELECT TOP 1 ReferencesCount FROM dbo.DatabaseReferences");

                        return referenceCountBeforeNotDisposed;
                    }
                });

            return referenceCount;
        }
    }
}
