/*
 * Holds the native session handle and the tracer handle behind a destroyed flag, and both
 * accessors check that flag. Dispose sets the flag, then disposes the tracer handle and then the
 * session handle. Nested finally blocks make sure the session handle is disposed even if the
 * tracer's Dispose throws. A finalizer run without a previous Dispose throws instead of releasing
 * the handles.
 */
using System;

namespace EnterprisePelnelixInterop
{
    // Base of adapters for the native session
    public unsafe partial class SessionAdapterBase : IDisposable
    {
        public Native.IServiceLocator* m_serviceLocator;
        public bool m_isDestroyed;
        private readonly global::SessionHandle m_adaptee;
        private readonly global::TracerHandle m_tracer;

        private void MarkDestroyed()
        {
            m_isDestroyed = true;
        }

        private void ReportNotDisposed()
        {
            throw new Exception("Resource was not disposed " + ToString());
        }

        public kas_engine.IKASSession* Adaptee()
        {
            CheckNotDestroyed();
            // Reads the session holder from m_adaptee.Get as a pointer to a pointer and returns
            // its first slot as the IKASSession pointer.
            return *(kas_engine.IKASSession**)m_adaptee.Get();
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
                    // The flag is set before any handle is freed, so callers get
                    // ObjectDisposedException rather than a pointer from a released session
                    // holder.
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
                // Reached only from the finalizer, so a session adapter that was never disposed
                // raises an exception carrying its ToString text.
                ReportNotDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~SessionAdapterBase()
        {
            Dispose(false);
        }
    }
}
