// Stand-in for AopAlliance.Intercept.IMethodInterceptor (shipped in Spring.NET's Spring.Aop): code run around a call on a proxy.
namespace AopAlliance.Intercept
{
    public interface IMethodInterceptor
    {
        /// <summary>
        /// Returns the call's result; invocation.Proceed() runs the next interceptor, and after the last the target.
        /// </summary>
        object Invoke(IMethodInvocation invocation);
    }
}
