/*
 * Implements IMoebius by forwarding Start, Stop and NeedRestart to a managed adapter, guarded by a
 * disposed flag. Dispose releases the managed adapter, then the transport factory handle, then the
 * native Moebius handle, each in a finally so the later steps still run if an earlier one throws.
 * The flag is set only when the managed adapter is released, and after that every IMoebius call
 * throws ObjectDisposedException. Dispose(false) releases nothing.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    public class Moebius : IMoebius, IDisposable
    {
        #region IMoebius

        private readonly MoebiusHandle m_moebiusNative;
        private readonly TransportFactoryHandle m_transportFactory;

        #region Private fields

        private MoebiusManagedAdapter m_moebiusManaged;
        /// <summary>
        /// Set only by ReleaseManagedAdapter and read by each public IMoebius method before it
        /// forwards the call.
        /// </summary>
        private bool m_isDisposed = false;

        #endregion Private fields

        #region IMoebius Members

        public virtual void Start(MoebiusInitData initData)
        {
            if (!m_isDisposed)
            {
                m_moebiusManaged.Start(initData);
            } else {
                throw new ObjectDisposedException("Moebius");
            }
        }

        public virtual void Stop()
        {
            if (!m_isDisposed)
            {
                m_moebiusManaged.Stop();
            } else {
                throw new ObjectDisposedException("Moebius");
            }
        }

        public virtual Boolean NeedRestart()
        {
            if (!m_isDisposed)
            {
                return m_moebiusManaged.NeedRestart();
            } else {
                throw new ObjectDisposedException("Moebius");
            }
        }

        #endregion IMoebius Members

        #endregion IMoebius

        #region Dispose

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects.
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    // Releasing the adapter first sets the disposed flag, so IMoebius calls start
                    // failing before the native handles beneath them are freed.
                    ReleaseManagedAdapter();
                }
                finally
                {
                    try
                    {
                        m_transportFactory.Dispose();
                    }
                    finally
                    {
                        m_moebiusNative.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseManagedAdapter()
        {
            if (!m_isDisposed)
            {
                // The flag is set before the adapter is disposed, so if its Dispose throws the
                // object still counts as disposed, and a repeat call skips this block.
                m_isDisposed = true;

                IDisposable temp = m_moebiusManaged;
                if (temp != null)
                {
                    temp.Dispose();
                }
                // Dropping the reference lets the disposed adapter be collected; the flag check
                // above already keeps it from being disposed twice.
                m_moebiusManaged = null;
            }
        }


        #endregion Dispose

        #region Private members

        private void CheckDisposed()
        {
            if (m_isDisposed)
            {
                throw new ObjectDisposedException("Moebius");
            }
        }

        #endregion Private members
    }
}
