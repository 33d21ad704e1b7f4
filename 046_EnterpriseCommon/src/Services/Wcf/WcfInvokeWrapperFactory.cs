/*
 * Abstract factory that produces a WcfInvokeWrapper around a given WCF target.
 */
namespace Enterprise.Common.Services.Wcf
{
    public abstract class WcfInvokeWrapperFactory<T> where T : class
    {
        public abstract WcfInvokeWrapper<T> CreateInvokeWrapper(T target);
    }
}
