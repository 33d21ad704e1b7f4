/*
 * Duplex WCF client wrapper: it stores the callback object and callback endpoint behaviors, then
 * runs the base Initialize, which calls back into CreateChannelFactory and CreateChannel. The
 * factory is built around an InstanceContext holding the callback, so messages the service sends
 * back are dispatched to that object.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Enterprise.Common.Services.Wcf
{
    public class DuplexWcfServiceWrapper<TService> : WcfServiceWrapperBase<TService, DuplexChannelFactory<TService>>, IWcfServiceWrapper<TService> where TService : class
    {
        private readonly object _callback;
        private readonly IEnumerable<IEndpointBehavior> _callbackBehaviors;

        public DuplexWcfServiceWrapper(IWcfServiceEndpointDescriber wcfServiceEndpointDescriber, object callback, IEnumerable<IEndpointBehavior> callbackBehaviors)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { wcfServiceEndpointDescriber, callback, callbackBehaviors });

            // Both fields must be set before Initialize, because Initialize calls
            // CreateChannelFactory, which reads them.
            _callback = callback;
            _callbackBehaviors = callbackBehaviors;
            
            Initialize(typeof(TService), wcfServiceEndpointDescriber);
        }

        protected override DuplexChannelFactory<TService> CreateChannelFactory(
            System.Type serviceType, Binding binding, EndpointAddress address)
        {
            var instanceContext = new InstanceContext(_callback);
            var channelFactory = new DuplexChannelFactory<TService>(instanceContext, binding, address);
            // Added to the factory's endpoint before the base class opens the factory.
            foreach (var endpointBehavior in _callbackBehaviors)
            {
                channelFactory.Endpoint.Behaviors.Add(endpointBehavior);
            }
            return channelFactory;
        }

        protected override TService CreateChannel(DuplexChannelFactory<TService> channelFactory)
        {
            return channelFactory.CreateChannel();
        }
    }
}
