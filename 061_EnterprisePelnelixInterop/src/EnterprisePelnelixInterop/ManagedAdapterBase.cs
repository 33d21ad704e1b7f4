/*
 * Holds the native weight based list handle and the tracer handle, guarded by a destroyed flag
 * that every accessor checks. Dispose raises the flag, then disposes the tracer handle, then the
 * list handle. Each step sits in a finally, so a throwing tracer Dispose does not keep the list
 * handle from being disposed. Finalization without an earlier Dispose throws an exception and
 * releases neither handle.
 */
using System;

namespace EnterprisePelnelixInterop
{
    // Base of adapters for the native weight based list
    public unsafe partial class ManagedAdapterBase : IDisposable
    {
        public Native.IServiceLocator* m_serviceLocator;
        public bool m_isDestroyed;
        private readonly global::BlocklistHandle m_adaptee;
        private readonly global::TracerHandle m_tracer;

        private void MarkDestroyed()
        {
            m_isDestroyed = true;
        }

        private void ReportNotDisposed()
        {
            throw new Exception("Resource was not disposed " + ToString());
        }

        public kas_engine.IWeightBasedKASList* Adaptee()
        {
            CheckNotDestroyed();
            // Dereferences the list holder from m_adaptee.Get as a pointer to a pointer, so the
            // holder's first pointer-sized slot becomes the IWeightBasedKASList pointer.
            return *(kas_engine.IWeightBasedKASList**)m_adaptee.Get();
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
                    // Marking the object destroyed before the handles go away makes any later
                    // Adaptee or GetTracer call throw instead of reading from a released holder.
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
                // Reached only from the finalizer, so an undisposed list adapter shows up as an
                // exception with its ToString text.
                ReportNotDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ManagedAdapterBase()
        {
            Dispose(false);
        }
    }
}
