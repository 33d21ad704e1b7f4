/*
 * Marker attribute for classes and interfaces. IsMarked reports whether a type carries it, using
 * ReflectionHelper.HasAttribute.
 */
namespace Enterprise.Configuration.Storage
{
    using System;

    using Enterprise.Common.Helpers;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class ClusterStoredAttribute : StorageSpecificationAttribute
    {
        public static bool IsMarked(Type type)
        {
            return ReflectionHelper.HasAttribute(type, typeof(ClusterStoredAttribute));
        }
    }
}
