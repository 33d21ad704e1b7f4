/*
 * Wraps an ILicensingProvider and caches its LicensingStatusInfo under a lock, so repeated status
 * reads reach the inner provider only after the cache is cleared. The cache is cleared and
 * immediately refilled after each key change or removal, on every periodic job tick, and on
 * status-change events from the licensing control and the data fetcher. Only the event paths and
 * ReloadLicensing also call the status manager to notify listeners.
 */
using System;

using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Threading;
using Enterprise.Licensing.Interop;
using Enterprise.Licensing.LicensingStatus;

namespace Enterprise.Licensing
{
    [Concurrent]
    public sealed class LicensingProviderWithCaching : ILicensingProvider, ILicensingReloader, IDisposable
    {
        readonly object _locker = new object();

        readonly ILicensingProvider _licensingProvider;
        /// <summary>
        /// Null means no value is cached, and the next GetLicensingStatusInfo call fetches and
        /// stores one.
        /// </summary>
        LicensingStatusInfo? _cachedLicensingStatusInfo;
        readonly ILicensingStatusManager _licensingStatusManager;
        readonly ILicensingDataFetcher _licensingDataFetcher;

        bool _isDisposed;

        public LicensingProviderWithCaching(ILicensingProvider licensingProvider, ILicensingControl licensingControl,
            ILicensingStatusManager licensingStatusManager,
            IDelayedJobExecuter delayedJobExecuter, TimeSpan cacheResetInterval,
            ILicensingDataFetcher licensingDataFetcher)
        {
            AdvancedGuard.CheckValuesNotNull(new { licensingProvider, licensingControl, licensingStatusManager, delayedJobExecuter, licensingDataFetcher });

            _licensingProvider = licensingProvider;
            _licensingStatusManager = licensingStatusManager;
            _licensingDataFetcher = licensingDataFetcher;

            licensingControl.LicensingStatusChange += (_, __) => InvalidateCacheAndFireNotification();
            licensingDataFetcher.LicensingStatusRefreshed += InvalidateCacheAndFireNotification;
            // The periodic job refills the cache every cacheResetInterval without notifying the
            // status manager.
            delayedJobExecuter.StartPeriodicJob(cacheResetInterval, ReloadLicencingStatusCache);
        }

        #region Public Methods

        public LicensingStatusInfo GetLicensingStatusInfo()
        {
            lock (_locker)
            {
                // After Dispose, callers get a default LicensingStatusInfo and the inner provider
                // is no longer queried.
                if(_isDisposed)
                    return new LicensingStatusInfo();

                if (_cachedLicensingStatusInfo == null)
                    _cachedLicensingStatusInfo = _licensingProvider.GetLicensingStatusInfo();

                return _cachedLicensingStatusInfo.Value;
            }
        }

        public LicenseOperationResult ChangeActiveKey(byte[] key)
        {
            // The inner result is held and returned after the cache is refilled. The caller gets
            // the operation outcome, and later reads see the new key state.
            var operationResult = _licensingProvider.ChangeActiveKey(key);
            ReloadLicencingStatusCache();
            return operationResult;
        }

        public LicenseOperationResult ChangeAdditionalKey(byte[] key)
        {
            var operationResult = _licensingProvider.ChangeAdditionalKey(key);
            ReloadLicencingStatusCache();
            return operationResult;
        }

        public void RemoveActiveKey()
        {
            _licensingProvider.RemoveActiveKey();
            ReloadLicencingStatusCache();
        }

        public void RemoveAdditionalKey()
        {
            _licensingProvider.RemoveAdditionalKey();
            ReloadLicencingStatusCache();
        }

        public void ReloadLicensing()
        {
            _licensingDataFetcher.Reload();
            InvalidateCacheAndFireNotification();
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            lock (_locker)
            {
                _isDisposed = true;
            }
        }

        #endregion

        #region Event Handlers

        void InvalidateCacheAndFireNotification()
        {
            ReloadLicencingStatusCache();
            _licensingStatusManager.OnLicensingStatusChanged();
        }

        void ReloadLicencingStatusCache()
        {
            _cachedLicensingStatusInfo = null;
            // Called for its side effect: the cache is refilled right away, so the next reader
            // does not wait for the fetch.
            GetLicensingStatusInfo();
        }

        #endregion
    }
}
