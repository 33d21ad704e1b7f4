// Stand-in for Spring.NET's Spring.Objects.Factory.IObjectFactory: looks objects up by name.
using System;

namespace Spring.Objects.Factory
{
    public interface IObjectFactory : IDisposable
    {
        object GetObject(string name);

        object GetObject(string name, Type requiredType);

        /// <summary>
        /// Creates the object with the given constructor arguments in place of those of its definition.
        /// </summary>
        object GetObject(string name, Type requiredType, object[] arguments);

        /// <summary>
        /// Looks in this factory, then in its parent.
        /// </summary>
        bool ContainsObject(string name);
    }
}
