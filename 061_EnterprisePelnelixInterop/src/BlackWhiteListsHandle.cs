/*
 * Owns a native black and white lists pointer and hands it out through Get or op_MemberSelection.
 * Dispose and the finalizer both pass it to Module1.delete.
 */
using System;

// Owns the native black and white lists object
public unsafe class BlackWhiteListsHandle : IDisposable
{
    private kas_engine.BWListsPELNELIX* m_ptr;

    private void Release()
    {
        Module1.delete(m_ptr);
        // Because the field is nulled after the delete, a repeat Dispose passes null to
        // Module1.delete rather than the old pointer.
        m_ptr = null;
    }

    private void DeleteOnFinalize()
    {
        Module1.delete(m_ptr);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Release();
        }
        else
        {
            DeleteOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~BlackWhiteListsHandle()
    {
        Dispose(false);
    }

    public BlackWhiteListsHandle(kas_engine.BWListsPELNELIX* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Returns the same pointer as Get, with no checks, so after Dispose this returns null.
    /// </summary>
    public kas_engine.BWListsPELNELIX* op_MemberSelection()
    {
        return m_ptr;
    }

    public kas_engine.BWListsPELNELIX* Get()
    {
        return m_ptr;
    }
}
