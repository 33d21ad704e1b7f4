using System;

// Owns a pointer to a native transport factory holder
public unsafe partial class TransportFactoryHandle : IDisposable
{
    private Native.NativeTransportFactoryObject* m_ptr;

    public TransportFactoryHandle(Native.NativeTransportFactoryObject* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Returns the owned pointer without handing over ownership. It is invalid after Dispose.
    /// </summary>
    public Native.NativeTransportFactoryObject* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
