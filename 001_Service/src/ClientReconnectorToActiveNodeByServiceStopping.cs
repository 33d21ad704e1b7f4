/*
 * Stops the service whenever the watched virtual server is deactivated; the constructor only
 * subscribes, so no other call is needed.
 */
using Enterprise.Common;
using Enterprise.Common.Services;
using ClusterAwareness.Interfaces;

namespace Service
{
    public class ClientReconnectorToActiveNodeByServiceStopping
    {
        public ClientReconnectorToActiveNodeByServiceStopping(IStoppable serviceStopper, IVirtualServerWatcher virtualServerWatcher)
        {
            AdvancedGuard.CheckValuesNotNull(serviceStopper, virtualServerWatcher);

            virtualServerWatcher.ServerDeactivated += delegate { serviceStopper.Stop(); };
        }
    }
}
