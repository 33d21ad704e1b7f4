/*
 * Wraps a native pointer passed at construction, returns it from Get, and disposes through
 * Dispose(true) with finalization suppressed.
 */
using System;

public partial class HandleHolder : IDisposable
{
    private unsafe Native.ge* m_ptr;

    public unsafe HandleHolder(Native.ge* ptr)
    {
        m_ptr = ptr;
    }

    public unsafe Native.ge* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
