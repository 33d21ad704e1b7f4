/*
 * Holds the native engine handle and the tracer handle behind a destroyed flag, which Adaptee and
 * GetTracer check before returning any pointer. Dispose sets the flag, then disposes the tracer
 * handle and then the engine handle. Nested finally blocks keep the engine handle disposal running
 * even if the tracer's Dispose throws. If the object is finalized without being disposed, it
 * throws instead of freeing the handles.
 */
using System;

namespace EnterprisePelnelixInterop
{
    // Base of adapters for the native engine
    public unsafe partial class EngineAdapterBase : IDisposable
    {
        public Native.IServiceLocator* m_serviceLocator;
        public bool m_isDestroyed;
        private readonly global::EngineHandle m_adaptee;
        private readonly global::TracerHandle m_tracer;

        private void MarkDestroyed()
        {
            m_isDestroyed = true;
        }

        private void ReportNotDisposed()
        {
            throw new Exception("Resource was not disposed " + ToString());
        }

        public kas_engine.IKASEngine* Adaptee()
        {
            CheckNotDestroyed();
            // Treats the first pointer-sized field of the native engine holder as the IKASEngine
            // pointer and returns it.
            return *(kas_engine.IKASEngine**)m_adaptee.Get();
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
                    // The flag goes up before either handle is freed, so later calls get
                    // ObjectDisposedException rather than a pointer from a freed holder.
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
                // Only the finalizer path gets here, and it turns a missed Dispose into an
                // exception that names the object through ToString.
                ReportNotDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~EngineAdapterBase()
        {
            Dispose(false);
        }
    }
}
