using System;

// Owns a pointer to a native engine holder
public unsafe partial class EngineHandle : IDisposable
{
    /// <summary>
    /// Owned engine holder pointer, released by Dispose.
    /// </summary>
    private Native.NativeEngine* m_ptr;

    public Native.NativeEngine* Get()
    {
        return m_ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public EngineHandle(Native.NativeEngine* ptr)
    {
        m_ptr = ptr;
    }
}
