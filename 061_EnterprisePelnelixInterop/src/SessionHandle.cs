using System;

// Owns a pointer to a native session holder
public unsafe partial class SessionHandle : IDisposable
{
    private Native.NativeSession* m_ptr;

    /// <summary>
    /// Returns the raw pointer, which is still owned by this handle. It is invalid after Dispose.
    /// </summary>
    public Native.NativeSession* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public SessionHandle(Native.NativeSession* ptr)
    {
        m_ptr = ptr;
    }
}
