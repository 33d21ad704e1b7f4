/*
 * Obtains a disposable WCF service provider for a given Process.
 */
using System.Diagnostics;

using Enterprise.Common.Services.Wcf;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public interface IServiceProviderFromProcess
    {
        IWcfDisposableServiceProvider GetProviderFromProcess(Process process);
    }
}
