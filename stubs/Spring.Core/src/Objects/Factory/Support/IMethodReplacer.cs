// Stand-in for Spring.NET's Spring.Objects.Factory.Support.IMethodReplacer: supplies the body of a method the XML replaces (replaced-method).
using System.Reflection;

namespace Spring.Objects.Factory.Support
{
    public interface IMethodReplacer
    {
        object Implement(object target, MethodInfo method, object[] arguments);
    }
}
