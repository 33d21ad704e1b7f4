/*
 * Presents the native database as IKasDatabase by delegating to a DataBaseAdapter, and owns an
 * allocator handle and a native allocator factory pointer alongside it.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

// Adapts KasDataBase native class
// to managed interface IKasDatabase
internal unsafe partial class KasDataBaseManagedAdapter : IKasDatabase
{
    private IPelnelixAllocatorFactoryNative* m_allocatorFactory;
    private readonly AllocatorHandle m_allocator;
    private readonly DataBaseAdapter m_adapterBase;

    #region ISKUnknown Members

    public virtual IntPtr NativeObjectPointer
    {
        // Forwards to the adapter, so this throws ObjectDisposedException once the adapter is
        // disposed.
        get { return m_adapterBase.NativeObjectPointer; }
    }

    #endregion

    #region IPelnelixBase Members

    public global::Native.ITracer* GetTracer()
    {
        return ((EnterprisePelnelixInterop.DataBaseAdapterBase)
                        this.m_adapterBase).GetTracer();
    }
    #endregion

    #region Dispose

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                // Dispose order is the allocator factory first, then the database adapter, and the
                // allocator handle last. Nested finally blocks keep each later step running if an
                // earlier one throws. Dispose(false) releases nothing.
                ReleaseAllocatorFactory();
            }
            finally
            {
                try
                {
                    m_adapterBase.Dispose();
                }
                finally
                {
                    m_allocator.Dispose();
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
