/*
 * Maintains a persisted list of per-store virus-scan states, where a store with no entry counts as
 * scan enabled. IsScanningEnabledForStore applies that rule when reading.
 * SetScanningEnabledForStore writes a state and adds an entry only when scanning is turned off for
 * a store without one. SynchronizeStoresList drops entries for stores absent from a given storages
 * subset. Lookups go through FindGlobalStoreState by store GUID and rely on at most one entry per
 * GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Helpers;
using Enterprise.Configuration.Persistence;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public static class GlobalExchangeStoreStatesHelper
    {
        public static bool IsScanningEnabledForStore(
            IGlobalExchangeStoreStates globalExchangeStoreStates,
            IExchangeStore store)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 GlobalExchangeStoreStates = globalExchangeStoreStates,
                                                 Store = store
                                             });

            var globalStoreStates = GlobalExchangeStoreStatesHelper.FindGlobalStoreState(globalExchangeStoreStates, store.StoreGuid);
            // No entry means enabled; a single entry supplies its flag. Single throws if two
            // entries share the GUID.
            var isScanningEnabled = !globalStoreStates.Any() || globalStoreStates.Single().VirusScanEnabled;

            return isScanningEnabled;
        }
        public static void SetScanningEnabledForStore(
            IGlobalExchangeStoreStates globalExchangeStoreStates,
            ISubsetTypeManager subsetTypeManager,
            IExchangeStore store,
            bool isScanningEnabled)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 GlobalExchangeStoreStates = globalExchangeStoreStates,
                                                 Store = store,
                                                 SubsetTypeManager = subsetTypeManager
                                             });

            var globalStoreStates = GlobalExchangeStoreStatesHelper.FindGlobalStoreState(globalExchangeStoreStates, store.StoreGuid);
            if (!globalStoreStates.Any())
            {
                if (isScanningEnabled)
                {
                    // No data is available - store works in default mode - scanning is enabled
                    return;
                }

                // Disabling a store that has no entry creates one through the subset type manager,
                // sets it to false and appends it.
                var newGlobalExchangeStoreStateSubset = GlobalExchangeStoreStatesHelper.CreateExchangeStoreProtectionStateSubset(store.StoreGuid, subsetTypeManager);
                newGlobalExchangeStoreStateSubset.VirusScanEnabled = false;
                globalExchangeStoreStates.Stores.Add(newGlobalExchangeStoreStateSubset);
            }
            else
            {
                // An existing entry is overwritten in both directions; enabling keeps the entry
                // rather than removing it.
                globalStoreStates.Single().VirusScanEnabled = isScanningEnabled;
            }
        }
        public static void SynchronizeStoresList(IGlobalExchangeStoreStates globalExchangeStoreStates, IStoragesSubset storagesSubset)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                 {
                                     GlobalExchangeStoreStates = globalExchangeStoreStates,
                                     StoragesSubset = storagesSubset
                                 });

            // Deferred set of GUIDs that have a state but no current storage. For example, states
            // {A,B,C} with storages {A,C} give {B}.
            var unknownStoreIds = globalExchangeStoreStates.Stores
                .Select(store => store.StoreGuid)
                .Except(storagesSubset.Stores
                    .Select(storage => storage.StoreGuid));

            // ToArray snapshots the matches first, because removing items while Where is still
            // enumerating the same collection would fail.
            var storesToRemove = globalExchangeStoreStates.Stores.Where(store => unknownStoreIds.Contains(store.StoreGuid)).ToArray();
            foreach (var store in storesToRemove)
            {
                globalExchangeStoreStates.Stores.Remove(store);
            }
        }

        private static IExchangeStoreProtectionState CreateExchangeStoreProtectionStateSubset(
            Guid storeId,
            ISubsetTypeManager subsetTypeManager)
        {
            var exchangeStoreProtectionStateSubset = subsetTypeManager.CreateObject<IExchangeStoreProtectionState>();
            exchangeStoreProtectionStateSubset.StoreGuid = storeId;

            return exchangeStoreProtectionStateSubset;
        }
        /// <summary>
        /// Returns a lazy filter; callers invoke Any and then Single on it, so the list is scanned
        /// once for each.
        /// </summary>
        private static IEnumerable<IExchangeStoreProtectionState> FindGlobalStoreState(
            IGlobalExchangeStoreStates globalExchangeStoreStates,
            Guid storeId)
        {
            return globalExchangeStoreStates.Stores.Where(globalStoreState => globalStoreState.StoreGuid == storeId);
        }
    }
}
