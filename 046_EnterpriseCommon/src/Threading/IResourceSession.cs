/*
 * A disposable session that exposes a resource of type T.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface IResourceSession<T> : IDisposable
    {
        T Resource { get; }
    }
}
