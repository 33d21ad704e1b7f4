/*
 * Returns a WCF service typed as a reference type T.
 */
namespace Enterprise.Common.Services
{
    public interface IWcfServiceProvider
    {
        T GetService<T>() where T : class;
    }
}
