/*
 * Exposes a disposable object through a reference that is itself disposable.
 */
using System;

namespace Enterprise.Common.Patterns
{
    public interface IDisposableReference<T> : IDisposable 
        where T : class, IDisposable
    {
        T Reference { get; }
    }
}
