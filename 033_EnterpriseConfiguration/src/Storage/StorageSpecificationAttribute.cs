/*
 * Abstract base for attributes that describe how a type is stored; ClusterStoredAttribute derives
 * from it and narrows its targets.
 */
namespace Enterprise.Configuration.Storage
{
    using System;

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public abstract class StorageSpecificationAttribute : Attribute
    {
        protected StorageSpecificationAttribute()
        {
        }
    }
}
