/*
 * Acquires the guard and returns an IDisposable token.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface IGuard
    {
        IDisposable Aquire();
    }
}
