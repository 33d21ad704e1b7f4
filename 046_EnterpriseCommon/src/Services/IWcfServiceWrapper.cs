/*
 * Wraps a service and returns it typed as T.
 */
namespace Enterprise.Common.Services
{
    public interface IWcfServiceWrapper<T>
    {
        T GetService();
    }
}
