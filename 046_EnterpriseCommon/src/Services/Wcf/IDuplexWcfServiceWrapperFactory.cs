/*
 * Produces a typed service wrapper and takes a callback object for duplex use.
 */
using System.ServiceModel;

namespace Enterprise.Common.Services.Wcf
{
    public interface IDuplexWcfServiceWrapperFactory
    {
        IWcfServiceWrapper<T> GetWrapper<T>(object callback) where T : class;
    }
}
