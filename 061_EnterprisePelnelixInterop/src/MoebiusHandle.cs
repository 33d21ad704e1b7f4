using System;

// Owns a pointer to a native Moebius holder
public unsafe partial class MoebiusHandle : IDisposable
{
    /// <summary>
    /// Owned Moebius holder pointer, released by Dispose.
    /// </summary>
    private Native.NativeMoebius* m_ptr;

    public MoebiusHandle(Native.NativeMoebius* ptr)
    {
        m_ptr = ptr;
    }

    public Native.NativeMoebius* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
