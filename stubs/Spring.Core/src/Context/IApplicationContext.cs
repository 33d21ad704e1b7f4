// Stand-in for Spring.NET's Spring.Context.IApplicationContext: a named object factory built from container XML.
using Spring.Objects.Factory;

namespace Spring.Context
{
    public interface IApplicationContext : IListableObjectFactory
    {
        string Name { get; }

        IApplicationContext ParentContext { get; }
    }
}
