/*
 * Supplies the address for a service type and a WCF binding to connect with.
 */
using System;
using System.ServiceModel.Channels;

namespace Enterprise.Common.Services
{
    public interface IWcfServiceEndpointDescriber
    {
        string GetServiceAddress(Type serviceType);

        Binding GetServiceBinding();
    }
}
