using System;

// Owns a pointer to a native weight based list holder
public unsafe partial class BlocklistHandle : IDisposable
{
    private Native.KasListHandle* m_ptr;

    public BlocklistHandle(Native.KasListHandle* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Returns the raw pointer, and ownership stays with this handle. The pointer must not be used
    /// after Dispose.
    /// </summary>
    public Native.KasListHandle* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public Native.KasListHandle* op_MemberSelection()
    {
        return m_ptr;
    }
}
