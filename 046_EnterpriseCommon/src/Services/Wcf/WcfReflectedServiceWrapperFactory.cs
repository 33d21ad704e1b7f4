/*
 * Creates a new reflection-based WCF wrapper on each call, passing the service type and endpoint
 * describer straight through.
 */
using System;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfReflectedServiceWrapperFactory : IWcfReflectedServiceWrapperFactory
    {
        public IWcfReflectedServiceWrapper Create(Type serviceType, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber)
        {
            return new WcfReflectedServiceWrapper(serviceType, wcfServiceEndpointDescriber);
        }
    }
}
