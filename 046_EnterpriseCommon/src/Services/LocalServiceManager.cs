/*
 * Runs every invocation against the single object given at construction. The connection methods do
 * nothing, because an in-process object has no connection to make or lose.
 */
using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Services
{

    public class LocalServiceManager : IServiceInstanceManager
    {
        private readonly object _serviceReference;

        public LocalServiceManager(object serviceReference)
        {
            AdvancedGuard.CheckValuesNotNull(serviceReference);
            _serviceReference = serviceReference;
        }

        public object Invoke(Func<object, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(invokeAction);
            return invokeAction(_serviceReference);
        }

        public void EstablishConnection()
        {
        }

        public void InvalidateConnection()
        {
        }

        /// <summary>
        /// This class never raises either event, so handlers can be added but are never called.
        /// </summary>
        public event Action ConnectionEstablished;
        public event Action<Exception> ConnectionLost;
    }
}
