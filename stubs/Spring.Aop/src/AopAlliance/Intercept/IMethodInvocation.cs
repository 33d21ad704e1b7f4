// Stand-in for AopAlliance.Intercept.IMethodInvocation (shipped in Spring.NET's Spring.Aop): one call on a proxy, as interceptors see it.
using System.Reflection;

namespace AopAlliance.Intercept
{
    public interface IMethodInvocation
    {
        MethodInfo Method { get; }

        object[] Arguments { get; }

        object Proceed();
    }
}
