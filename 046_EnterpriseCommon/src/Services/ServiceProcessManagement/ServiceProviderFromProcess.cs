/*
 * Builds a local WCF service provider for a running service process, addressing its endpoints by
 * that process's id so clients reach the instance inside exactly that process.
 */
using System.Diagnostics;
using Enterprise.Common.Services.Wcf;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public class ServiceProviderFromProcess : IServiceProviderFromProcess
    {
        public IWcfDisposableServiceProvider GetProviderFromProcess(Process process)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { process });

            return new WcfLocalServiceProvider(CreateEndpointDescriberForProcess(process), new WcfReflectedServiceWrapperFactory());
        }

        public static WcfServicePipeEndpointDescriber CreateEndpointDescriberForProcess(Process process)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { process });

            return new WcfServicePipeEndpointDescriber(process.Id.ToString());
        }
    }
}
