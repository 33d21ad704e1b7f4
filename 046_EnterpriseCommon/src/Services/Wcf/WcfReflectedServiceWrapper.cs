/*
 * Builds WCF channels for a service contract known only as a runtime Type, using reflection where
 * the typed wrapper uses generics. The constructor passes the type and endpoint describer to the
 * shared base's Initialize. The two overrides build a ChannelFactory<T> closed over that type and
 * then call its parameterless CreateChannel by reflection, so channels come back typed as object.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Enterprise.Common.Services.Wcf
{
    internal sealed class WcfReflectedServiceWrapper : WcfServiceWrapperBase<object, ChannelFactory>, IWcfReflectedServiceWrapper
    {
        public WcfReflectedServiceWrapper(Type serviceType, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber)
        {
            Initialize(serviceType, wcfServiceEndpointDescriber);
        }

        protected override ChannelFactory CreateChannelFactory(Type serviceType, Binding binding, EndpointAddress address)
        {
            // Activator picks the ChannelFactory<T> constructor that takes (Binding,
            // EndpointAddress) from the types of the arguments passed.
            var factoryType = typeof(ChannelFactory<>).MakeGenericType(serviceType);
            return (ChannelFactory)Activator.CreateInstance(factoryType, binding, address);
        }

        protected override object CreateChannel(ChannelFactory channelFactory)
        {
            // Type.EmptyTypes selects the parameterless CreateChannel overload from those the
            // generic factory exposes.
            var createChannelMethod = channelFactory.GetType().GetMethod("CreateChannel", Type.EmptyTypes);
            return createChannelMethod.Invoke(channelFactory, new object[0]);
        }
    }
}
