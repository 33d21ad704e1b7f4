/*
 * Owns a native address list pointer that Get and op_MemberSelection both return unchanged.
 * Dispose suppresses finalization after Dispose(true).
 */
using System;

// Owns a pointer to a native address list holder
public unsafe partial class ListHandle : IDisposable
{
    private Native.NativeAddressList* m_ptr;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public ListHandle(Native.NativeAddressList* ptr)
    {
        m_ptr = ptr;
    }

    public Native.NativeAddressList* op_MemberSelection()
    {
        return m_ptr;
    }

    public Native.NativeAddressList* Get()
    {
        return m_ptr;
    }
}
