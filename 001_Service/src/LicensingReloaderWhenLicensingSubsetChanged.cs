/*
 * Reloads licensing when the watched virtual server activates or deactivates, or when the
 * licensing configuration subset is reported as updated. All three triggers call the same reload
 * delegate, and the object keeps no state beyond these constructor subscriptions.
 */
using System;
using ClusterAwareness.Interfaces;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Licensing;

namespace Service
{
    public class LicensingReloaderWhenLicensingSubsetChanged
    {
        public LicensingReloaderWhenLicensingSubsetChanged(
            IVirtualServerWatcher virtualServerWatcher,
            ISubsetUpdatedEventSource subsetUpdatedEventSource,
            ILicensingReloader licensingReloader)
        {
            AdvancedGuard.CheckValuesNotNull(virtualServerWatcher, licensingReloader);

            Action reloadLicense = licensingReloader.ReloadLicensing;
            virtualServerWatcher.ServerActivated += (_, __) => reloadLicense();
            virtualServerWatcher.ServerDeactivated += (_, __) => reloadLicense();
            subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent(typeof(ILicensingDataSubset), reloadLicense);
        }
    }
}
