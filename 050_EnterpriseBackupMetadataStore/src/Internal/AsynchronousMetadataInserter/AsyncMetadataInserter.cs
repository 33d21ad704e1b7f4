/*
 * Validates a metadata payload at once on the caller's thread, then queues a job on the job
 * executer that keeps trying to store it. Each attempt builds a new transaction scope from the
 * caller's factory, opens a ThreadConnection from the connection factory and hands the metadata to
 * the synchronous inserter, completing the scope only after that insert returns. SQL and
 * transaction failures are reported to the event generator and followed by a fixed sleep before
 * the next attempt. Any other exception is reported and rethrown, which ends the job.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Transactions;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Backup.MetadataStore.Internal.MetadataValidation;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.DataValidationFramework;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Threading;

namespace Enterprise.Backup.MetadataStore.Internal.AsynchronousMetadataInserter
{
    /// <summary>
    /// Inserts metadata database asynchronously.
    /// </summary>
    internal sealed class AsyncMetadataInserter: IAsyncMetadataInserter
    {
        private readonly IJobExecuter _jobExecuter;
        private readonly IDatabaseConnectionFactory _databaseConnectionFactory;
        private readonly IMetadataInserter _metadataInserter;
        private readonly IMetadataStoreEventGenerator _metadataStoreEventGenerator;
        /// <summary>
        /// This pause follows each reported database-related failure, both in the retry loop and
        /// when a connection cannot be created; zero means the next attempt follows at once.
        /// </summary>
        private readonly uint _insertDelayOnErrorInMilliseconds;
        private readonly IMetadataValidator _metadataValidator;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="jobExecuter">Job executer.</param>
        /// <param name="metadataInserter">Synchronous metadata inserter.</param>
        /// <param name="metadataStoreEventGenerator">Event generator.</param>
        /// <param name="insertDelayOnErrorInMilliseconds">A delay in milliseconds to wait before the next inserting retry.</param>
        /// <param name="metadataValidator">Metadata validator (to make sure that inserting of a payload will not break DB).</param>
        /// <exception cref="ArgumentException">When at least one of the argumets was NULL.</exception>
        public AsyncMetadataInserter(IJobExecuter jobExecuter, IMetadataInserter metadataInserter, IMetadataStoreEventGenerator metadataStoreEventGenerator, uint insertDelayOnErrorInMilliseconds, IMetadataValidator metadataValidator, IDatabaseConnectionFactory databaseConnectionFactory)
        {
            // Every dependency except the delay must be non-null; the delay is a uint and needs no
            // check.
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 jobExecuter,
                                                 metadataInserter,
                                                 metadataStoreEventGenerator,
                                                 metadataValidator,
                                                 databaseConnectionFactory,
                                             });

            _jobExecuter = jobExecuter;
            _metadataInserter = metadataInserter;
            _metadataStoreEventGenerator = metadataStoreEventGenerator;
            _insertDelayOnErrorInMilliseconds = insertDelayOnErrorInMilliseconds;
            _metadataValidator = metadataValidator;
            _databaseConnectionFactory = databaseConnectionFactory;
        }

        /// <summary>
        /// Inserts metadata to database.
        /// </summary>
        /// <param name="metadata">Metadata to store.</param>
        /// <param name="createTransactionScope">Creator of TransactionScope.</param>
        public void InsertMetadata(Metadata metadata, Func<TransactionScope> createTransactionScope)
        {
            // Validation runs synchronously, before anything is queued, so an invalid payload
            // fails the caller with an ApplicationException that lists every message and the
            // payload XML, and no job is added.
            var messages = _metadataValidator.ValidateMetadata(metadata);
            if (messages.Count > 0)
            {
                throw new ApplicationException(string.Format("Invalid metadata payload. Errors: {0} Payload: {1}", 
                    Environment.NewLine + messages.JoinToString(Environment.NewLine) + Environment.NewLine, 
                    Environment.NewLine + metadata.Xml + Environment.NewLine));
            }

            // The job captures metadata and createTransactionScope; InsertMetadata returns after
            // Add, and whether the insert has run by then depends on the executer.
            _jobExecuter.Add(() =>
            {
                // The loop ends only through break after a successful insert or through a rethrown
                // exception; there is no attempt limit, so a database that keeps failing keeps
                // this job retrying.
                while (true)
                {
                    try
                    {
                        // A fresh scope per attempt means a failed or skipped attempt disposes its
                        // scope without Complete, so that attempt is rolled back.
                        using (var transactionScope = createTransactionScope())
                        {
                            ThreadConnection threadConnection;
                            // The helper passes ProcessDatabaseRelatedException as its handler, so
                            // a failed connection is reported and slept on there; continue then
                            // leaves the using block, disposing the uncompleted scope, and starts
                            // a new attempt.
                            if (!TryCreateThreadConnection(out threadConnection))
                            {
                                continue;
                            }                                

                            using (threadConnection)
                            {
                                _metadataInserter.InsertMetadata(metadata);
                                // Complete is reached only after InsertMetadata returns; the
                                // commit happens when the scope is disposed, after the inner using
                                // has disposed the connection.
                                transactionScope.Complete();
                                break;
                            }
                        }
                    }
                    catch (SqlException exception)
                    {
                        //These kind of transactions should be eventually retried
                        ProcessDatabaseRelatedException(exception);
                    }
                    catch (TransactionInDoubtException exception)
                    {
                        //These kind of transactions should be eventually retried
                        ProcessDatabaseRelatedException(exception);
                    }
                    catch (TransactionAbortedException exception)
                    {
                        //These kind of transactions should be eventually retried
                        ProcessDatabaseRelatedException(exception);
                    }
                    catch (Exception exception)
                    {
                        // Anything that is not SQL- or transaction-related is not retried: it is
                        // reported, then rethrown out of the job to the executer.
                        _metadataStoreEventGenerator.OnExceptionHappened(exception);
                        throw;
                    }
                }
            });
        }

        private bool TryCreateThreadConnection(out ThreadConnection connection)
        {
            // resultConnection stays null unless the ThreadConnection constructor returns, so null
            // is the failure signal the caller tests.
            ThreadConnection resultConnection = null;

            ExceptionHandling.CriticalExceptionSafeHandle(
                () => { resultConnection = new ThreadConnection(_databaseConnectionFactory); },
                ProcessDatabaseRelatedException);

            connection = resultConnection;

            return resultConnection != null;
        }

        private void ProcessDatabaseRelatedException(Exception exception)
        {
            _metadataStoreEventGenerator.OnExceptionHappened(exception);
            // The sleep blocks the thread running this job and is the only pacing between retries.
            Thread.Sleep((int)_insertDelayOnErrorInMilliseconds);
        }
    }
}
