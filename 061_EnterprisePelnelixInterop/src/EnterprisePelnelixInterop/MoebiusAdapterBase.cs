/*
 * Holds the native Moebius handle and the tracer handle behind a destroyed flag, which Adaptee and
 * GetTracer check first. Dispose sets the flag, then disposes the tracer handle, then the Moebius
 * handle. The Moebius handle disposal sits in a finally, so it still runs when the tracer's
 * Dispose throws. When the finalizer runs on an object that was never disposed, it throws rather
 * than freeing anything.
 */
using System;

namespace EnterprisePelnelixInterop
{
    // Base of adapters for the native Moebius component
    public unsafe partial class MoebiusAdapterBase : IDisposable
    {
        public Native.IServiceLocator* m_serviceLocator;
        public bool m_isDestroyed;
        private readonly global::MoebiusHandle m_adaptee;
        private readonly global::TracerHandle m_tracer;

        private void MarkDestroyed()
        {
            m_isDestroyed = true;
        }

        private void ReportNotDisposed()
        {
            throw new Exception("Resource was not disposed " + ToString());
        }

        public kas_engine.IKASMoebius* Adaptee()
        {
            CheckNotDestroyed();
            // Uses the first pointer-sized slot of the Moebius holder returned by m_adaptee.Get as
            // the IKASMoebius pointer.
            return *(kas_engine.IKASMoebius**)m_adaptee.Get();
        }

        public void CheckNotDestroyed()
        {
            if (m_isDestroyed)
            {
                throw new ObjectDisposedException("Object is disposed");
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Raising the flag first means every accessor throws ObjectDisposedException
                    // from this point on, even if disposing a handle below fails.
                    MarkDestroyed();
                }
                finally
                {
                    try
                    {
                        m_tracer.Dispose();
                    }
                    finally
                    {
                        m_adaptee.Dispose();
                    }
                }
            }
            else
            {
                // Only the finalizer calls Dispose(false), so an adapter that skipped Dispose
                // surfaces as an exception with its ToString text.
                ReportNotDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Native.ITracer* GetTracer()
        {
            CheckNotDestroyed();
            return *(Native.ITracer**)m_tracer.Get();
        }

        ~MoebiusAdapterBase()
        {
            Dispose(false);
        }
    }
}
