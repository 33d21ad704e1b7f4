/*
 * Typed counterpart of the reflected wrapper: it plugs ChannelFactory<TService> and its typed
 * CreateChannel into the shared wrapper base, so channels come back as TService without
 * reflection. The constructor passes typeof(TService) and the endpoint describer to Initialize.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfServiceWrapper<TService> : WcfServiceWrapperBase<TService, ChannelFactory<TService>>, IWcfServiceWrapper<TService>
        where TService : class
    {
        public WcfServiceWrapper(IWcfServiceEndpointDescriber wcfServiceEndpointDescriber)
        {
            Initialize(typeof(TService), wcfServiceEndpointDescriber);
        }

        /// <summary>
        /// The serviceType argument is not used; TService alone fixes the contract.
        /// </summary>
        protected override ChannelFactory<TService> CreateChannelFactory(Type serviceType, Binding binding, EndpointAddress address)
        {
            return new ChannelFactory<TService>(binding, address);
        }

        protected override TService CreateChannel(ChannelFactory<TService> channelFactory)
        {
            return channelFactory.CreateChannel();
        }
    }
}
