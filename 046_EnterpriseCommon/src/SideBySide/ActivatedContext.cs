/*
 * Activates a side-by-side activation context on the calling thread when constructed and keeps the
 * cookie that ActivateActCtx returns, so that Dispose or Deactivate can undo the activation.
 */
using System;
using System.Security;
using Enterprise.Common.Interop;

namespace Enterprise.Common.SideBySide
{
    [SuppressUnmanagedCodeSecurity]
    internal sealed class ActivatedContext : IActivatedContext
    {
        private readonly ActivationContextHandle _contextHandle;
        /// <summary>
        /// Zero means nothing is active, either because activation failed or because the context
        /// was already deactivated; this makes a second Dispose do nothing.
        /// </summary>
        private IntPtr _cookie = IntPtr.Zero;

        public ActivatedContext(ActivationContextHandle contextHandle)
        {
            _contextHandle = contextHandle;
            if (!Win32Imports.ActivateActCtx(_contextHandle, out _cookie))
            {
                _cookie = IntPtr.Zero;
            }
        }

        #region IActivatedContext Members
        public void Deactivate()
        {
            Dispose();
        }

        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            if (_cookie != IntPtr.Zero)
            {
                Win32Imports.DeactivateActCtx(0, _cookie);
            }
            _cookie = IntPtr.Zero;
        }
        #endregion
    }
}
