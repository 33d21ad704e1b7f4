/*
 * Holds the native database handle and the tracer handle behind a destroyed flag, and every
 * accessor throws ObjectDisposedException once that flag is set. Dispose sets the flag first, then
 * disposes the tracer handle and then the database handle. Each step runs in a finally, so the
 * database handle is still disposed if the tracer's Dispose throws. A finalizer run without a
 * prior Dispose raises an exception and frees nothing.
 */
using System;

namespace EnterprisePelnelixInterop
{
    // Base of adapters for the native database
    public unsafe partial class DataBaseAdapterBase : IDisposable
    {
        public Native.IServiceLocator* m_serviceLocator;
        public bool m_isDestroyed;
        private readonly global::DataBaseHandle m_adaptee;
        private readonly global::TracerHandle m_tracer;

        private void MarkDestroyed()
        {
            m_isDestroyed = true;
        }

        private void ReportNotDisposed()
        {
            throw new Exception("Resource was not disposed " + ToString());
        }

        public kas_engine.IKASDataBase* Adaptee()
        {
            CheckNotDestroyed();
            // Reads the first pointer-sized slot of the native holder returned by m_adaptee.Get
            // and uses it as the database interface pointer.
            return *(kas_engine.IKASDataBase**)m_adaptee.Get();
        }

        public void CheckNotDestroyed()
        {
            if (m_isDestroyed)
            {
                throw new ObjectDisposedException("Object is disposed");
            }
        }

        public Native.ITracer* GetTracer()
        {
            CheckNotDestroyed();
            return *(Native.ITracer**)m_tracer.Get();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting the flag before freeing anything makes Adaptee and GetTracer fail
                    // fast from this point on, instead of handing out pointers into handles that
                    // are being torn down.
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
                // Reached only from the finalizer, so an adapter that was never disposed surfaces
                // as an exception carrying its ToString text.
                ReportNotDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DataBaseAdapterBase()
        {
            Dispose(false);
        }
    }
}
