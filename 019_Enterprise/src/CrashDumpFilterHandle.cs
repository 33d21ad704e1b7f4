/*
 * Owns a pointer to an unmanaged exception filter object and releases it through Module1.wj on
 * disposal. Explicit disposal releases the pointer and then clears it, while the disposing-false
 * path releases it without clearing.
 */
using Enterprise.Common.Interop.PostMortemDebugging;

public class CrashDumpFilterHandle : System.IDisposable
{
    private unsafe CrashDumpCreatingUnhandledExceptionFilterUnmanaged* m_ptr;

    public unsafe CrashDumpFilterHandle(CrashDumpCreatingUnhandledExceptionFilterUnmanaged* ptr)
    {
        m_ptr = ptr;
    }

    private unsafe void DeleteAndReset()
    {
        CrashDumpCreatingUnhandledExceptionFilterUnmanaged* ptr = m_ptr;
        // A null pointer, whether it came from the constructor or from an earlier Dispose, skips
        // the release.
        if (ptr != null)
        {
            Module1.wj(ptr, 1u);
        }
        // Clearing after the release makes a second Dispose(true) find null and skip wj.
        m_ptr = null;
    }

    private unsafe void DeleteOnFinalize()
    {
        CrashDumpCreatingUnhandledExceptionFilterUnmanaged* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.wj(ptr, 1u);
        }
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing == true)
        {
            DeleteAndReset();
        }
        else
        {
            DeleteOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
