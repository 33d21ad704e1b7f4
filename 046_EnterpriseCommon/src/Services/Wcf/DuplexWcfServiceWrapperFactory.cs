/*
 * Makes a new duplex wrapper per call, all sharing one endpoint describer and one set of callback
 * behaviors. Each wrapper opens its own channel factory and channel while being constructed, so
 * GetWrapper connects at once and fails if the endpoint cannot be opened.
 */
using System.Collections.Generic;
using System.ServiceModel.Description;

namespace Enterprise.Common.Services.Wcf
{
    public class DuplexWcfServiceWrapperFactory : IDuplexWcfServiceWrapperFactory
    {
        private readonly IWcfServiceEndpointDescriber _serviceEndpointDescriber;
        private readonly IEnumerable<IEndpointBehavior> _callbackBehaviors;

        public DuplexWcfServiceWrapperFactory(IWcfServiceEndpointDescriber serviceEndpointDescriber, IEnumerable<IEndpointBehavior> callbackBehaviors)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceEndpointDescriber, callbackBehaviors });

            _serviceEndpointDescriber = serviceEndpointDescriber;
            _callbackBehaviors = callbackBehaviors;
        }

        public IWcfServiceWrapper<T> GetWrapper<T>(object callback) where T : class
        {
            // A null callback is rejected by the wrapper's constructor.
            return new DuplexWcfServiceWrapper<T>(_serviceEndpointDescriber, callback, _callbackBehaviors);
        }
    }
}
