/*
 * Creates a disposable service wrapper from a service type and an endpoint describer.
 */
using System;

namespace Enterprise.Common.Services
{
    public interface IWcfReflectedServiceWrapperFactory
    {
        IWcfReflectedServiceWrapper Create(Type serviceType, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber);
    }
}
