/*
 * Sends each added entry to a per-key child grouper, made by the factory the first time its key
 * appears. Disposing marks the dispatcher disposed and then disposes every child it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Logging.Aggregation
{
    public sealed class DispatchingOverFiniteKeysetEntriesGrouper<TEntry, TKey> : IEntriesGrouper<TEntry>
    {
        /// <summary>
        /// Guards the dictionary and the disposed flag.
        /// </summary>
        private readonly object _sync = new object();
        private readonly Dictionary<TKey, IEntriesGrouper<TEntry>> _groupers = new Dictionary<TKey, IEntriesGrouper<TEntry>>();
        private readonly Func<TEntry, TKey> _keyExtractor;
        private readonly Func<TKey, IEntriesGrouper<TEntry>> _grouperFactory;
        private bool _disposed;

        public DispatchingOverFiniteKeysetEntriesGrouper(Func<TKey, IEntriesGrouper<TEntry>> grouperFactory, Func<TEntry, TKey> keyExtractor)
        {
            AdvancedGuard.CheckValuesNotNull(grouperFactory, keyExtractor);

            this._grouperFactory = grouperFactory;
            this._keyExtractor = keyExtractor;
        }

        public void Add(TEntry item)
        {
            // The key extractor runs on every Add and picks the child grouper.
            this.GetEntriesGrouper(this._keyExtractor(item)).Add(item);
        }

        public void Dispose()
        {
            IEnumerable<IEntriesGrouper<TEntry>> values;
            // The children are copied under the lock and disposed outside it, so a slow child
            // Dispose never blocks lookups.
            lock (this._sync)
            {
                this._disposed = true;
                values = _groupers.Values.ToArray();
            }

            foreach (var value in values)
                value.Dispose();
        }

        private IEntriesGrouper<TEntry> GetEntriesGrouper(TKey key)
        {
            // The factory runs outside the lock. When two threads race on a new key, both build a
            // grouper and only one is stored.
            var groper = _grouperFactory(key);
            IEntriesGrouper<TEntry> existingGrouper;

            lock (this._sync)
            {
                Guard.CheckDisposed(this._disposed, this);

                if (!this._groupers.ContainsKey(key))
                {
                    this._groupers[key] = groper;
                    return groper;
                }

                existingGrouper = _groupers[key];
            }

            // The grouper built for a key that was already stored is disposed, so only the stored
            // one stays alive.
            groper.Dispose();
            return existingGrouper;
        }
    }
}
