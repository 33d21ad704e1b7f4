/*
 * Wraps one native shared buffer pointer. Dispose releases it and clears the field. The finalizer
 * releases it only when Dispose was never called.
 */
using System;

// Owns a native shared pointer to the allocator
public unsafe class AllocatorHandle : IDisposable
{
    private std.tr1.NativeSharedBuffer* m_ptr;

    public AllocatorHandle(std.tr1.NativeSharedBuffer* ptr)
    {
        m_ptr = ptr;
    }

    private void Release()
    {
        ReleaseOnFinalize();
        // Clearing the pointer makes a second Dispose skip the release, because ReleaseOnFinalize
        // does nothing when the pointer is null.
        m_ptr = null;
    }

    private void ReleaseOnFinalize()
    {
        std.tr1.NativeSharedBuffer* ptr = m_ptr;
        if (ptr != null)
        {
            // The shared data is released through the buffer, viewed as NativeRefCountedData,
            // before the holder itself is passed to Module1.delete.
            Module1.ReleaseSharedData((std.tr1.NativeRefCountedData*)ptr);
            Module1.delete(ptr);
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Release();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~AllocatorHandle()
    {
        Dispose(false);
    }
}
