/*
 * Acts as a do-nothing activation context: Activate returns this same instance as the activated
 * context, and disposing or deactivating it has no effect, so code wrapped in activation blocks
 * runs with no context switch.
 */
using System;
using Enterprise.Common.SideBySide;

namespace Enterprise.Common.Services
{
    public sealed class EmptyActivationContext : IActivationContext, IActivatedContext
    {
        #region Implementation of IActivationContext

        IActivatedContext IActivationContext.Activate()
        {
            return this;
        }

        #endregion

        #region Implementation of IDisposable

        void IDisposable.Dispose()
        {
        }

        #endregion

        #region Implementation of IActivatedContext

        void IActivatedContext.Deactivate()
        {
        }

        #endregion
    }
}
