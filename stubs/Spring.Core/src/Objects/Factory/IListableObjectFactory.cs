// Stand-in for Spring.NET's Spring.Objects.Factory.IListableObjectFactory: lists the objects of a factory by type.
using System;
using System.Collections;

namespace Spring.Objects.Factory
{
    public interface IListableObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Names of the objects defined in this factory (not its parent) whose type is assignable to the given one.
        /// </summary>
        string[] GetObjectNamesForType(Type type);

        /// <summary>
        /// Name to instance of every such object; singletons are created as needed.
        /// </summary>
        IDictionary GetObjectsOfType(Type type);
    }
}
