using System;

// Owns a pointer to a native database holder
public unsafe partial class DataBaseHandle : IDisposable
{
    /// <summary>
    /// Owned database holder pointer, released by Dispose.
    /// </summary>
    private Native.KasHandle* m_ptr;

    public DataBaseHandle(Native.KasHandle* ptr)
    {
        m_ptr = ptr;
    }

    public Native.KasHandle* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
