/*
 * Hands out a pooled object wrapped in a holder, given a timeout.
 */
using System;

namespace Enterprise.Common.Patterns.ObjectsPooling
{
    public interface IObjectsPool<TPooledObject>
    {
        PooledObjectHolder<TPooledObject> GetObject(TimeSpan timeOut);
    }
}
