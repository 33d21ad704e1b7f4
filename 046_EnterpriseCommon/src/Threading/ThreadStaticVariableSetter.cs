/*
 * Scopes an override: construction sets the calling thread's instance for T and Dispose restores
 * the default, so both must happen on the same thread, as in a using block.
 */
using System;

namespace Enterprise.Common.Threading
{
    public class ThreadStaticVariableSetter<T> : IDisposable where T : class
    {
        public ThreadStaticVariableSetter(T instance)
        {
            ThreadStaticVariableHolder<T>.OverrideInstance(instance);
        }

        public void Dispose()
        {
            ThreadStaticVariableHolder<T>.RestoreDefaultInstance();
        }
    }
}
