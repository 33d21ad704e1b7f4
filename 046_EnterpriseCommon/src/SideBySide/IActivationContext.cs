/*
 * An activation context whose Activate call returns a disposable activated context.
 */
using System;

namespace Enterprise.Common.SideBySide
{
    public interface IActivationContext : IDisposable
    {
        IActivatedContext Activate();
    }
}
