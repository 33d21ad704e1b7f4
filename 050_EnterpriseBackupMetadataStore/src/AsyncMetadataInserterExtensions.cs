/*
 * Adds a one-argument InsertMetadata to any IAsyncMetadataInserter, which passes the metadata on
 * to the two-argument overload together with a factory for the TransactionScope that each insert
 * attempt uses.
 */
using System;
using System.Transactions;
using Enterprise.Common;
using Enterprise.Common.DataValidationFramework;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// Provides few useful methods for IAsyncMetadataInserter.
    /// </summary>
    public static class AsyncMetadataInserterExtensions
    {
        /// <summary>
        /// Inserts metadata to database asynchronously. Uses default TransactionScope creation behavior.
        /// </summary>
        /// <param name="asyncMetadataInserter">Async metadata inserter.</param>
        /// <param name="metadata">Metadata to store.</param>
        public static void InsertMetadata(this IAsyncMetadataInserter asyncMetadataInserter, Metadata metadata)
        {
            // Both the inserter and the metadata must be non-null; the guard checks them through
            // an anonymous object before anything is passed on.
            AdvancedGuard.CheckValuesNotNull(new { asyncMetadataInserter, metadata });

            // The lambda is a factory and not a scope: each call builds a new TransactionScope
            // that joins an ambient transaction if one exists (Required), reads uncommitted data
            // and times out after one day.
            asyncMetadataInserter.InsertMetadata(metadata,
                                                 () =>
                                                 new TransactionScope(TransactionScopeOption.Required,
                                                                      new TransactionOptions
                                                                          {
                                                                              IsolationLevel =
                                                                                  IsolationLevel.ReadUncommitted,
                                                                              Timeout = TimeSpan.FromDays(1)
                                                                          }));
        }
    }
}
