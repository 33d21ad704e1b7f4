/*
 * An activated context that can be deactivated and disposed.
 */
using System;

namespace Enterprise.Common.SideBySide
{
    public interface IActivatedContext : IDisposable
    {
        void Deactivate();
    }
}
