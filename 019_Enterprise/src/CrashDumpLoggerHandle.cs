/*
 * Wraps a raw ICrashDumpCreatorLogger pointer and hands it out unchanged through Get. Explicit
 * disposal goes to aby and the disposing-false path goes to abz.
 */
using Enterprise.Common.Interop.PostMortemDebugging;

public partial class CrashDumpLoggerHandle : System.IDisposable
{
    private unsafe ICrashDumpCreatorLogger* m_ptr;

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing == true)
        {
            aby();
        }
        else
        {
            abz();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    public unsafe CrashDumpLoggerHandle(ICrashDumpCreatorLogger* ptr)
    {
        m_ptr = ptr;
    }

    public unsafe ICrashDumpCreatorLogger* Get()
    {
        // There is no null check, so whatever pointer was given to the constructor comes back as
        // is.
        ICrashDumpCreatorLogger* result = m_ptr;
        return result;
    }
}
