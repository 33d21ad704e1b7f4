/*
 * Pairs an owning handle for an unmanaged crash dumper with a CrashDumpCreator that writes dumps
 * through it. CrashDumperHandle holds the raw pointer, gives it out through Get and
 * op_MemberSelection, and releases it with Module1.wk. CrashDumpCreator forwards each dump request
 * to Module1.abf with either a caller-supplied exception record or null. On explicit disposal it
 * releases the dumper handle before the logger handle.
 */
using Enterprise.Common.Interop.PostMortemDebugging;

public class CrashDumperHandle : System.IDisposable
{
    private unsafe CrashDumperUnmanaged* m_ptr;

    /// <summary>
    /// Calls wk and then clears the field, so a later call, or a read through Get, sees null.
    /// </summary>
    private unsafe void DeleteAndReset()
    {
        CrashDumperUnmanaged* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.wk(ptr, 1u);
        }
        m_ptr = null;
    }

    /// <summary>
    /// Calls wk like DeleteAndReset does, but leaves m_ptr unchanged.
    /// </summary>
    private unsafe void DeleteOnFinalize()
    {
        CrashDumperUnmanaged* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.wk(ptr, 1u);
        }
    }

    public unsafe CrashDumperUnmanaged* Get()
    {
        CrashDumperUnmanaged* result = m_ptr;
        return result;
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

    public unsafe CrashDumperHandle(CrashDumperUnmanaged* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Returns the same pointer as Get, and CrashDumpCreator reads it this way before each abf
    /// call.
    /// </summary>
    public unsafe CrashDumperUnmanaged* op_MemberSelection()
    {
        CrashDumperUnmanaged* result = m_ptr;
        return result;
    }
}

namespace Enterprise
{
    namespace Common
    {
        namespace Interop
        {
            namespace PostMortemDebugging
            {
                public class CrashDumpCreator : Enterprise.Common.Interop.Interfaces.ICrashDumpCreator, System.IDisposable
                {
                    private readonly CrashDumpLoggerHandle dumpCreatorLogger_;
                    private readonly CrashDumperHandle crashDumper_;

                    public virtual unsafe void CreateDumpForStructuredException(System.IntPtr exceptionPointers)
                    {
                        // The IntPtr is reinterpreted as an _EXCEPTION_POINTERS pointer with no
                        // check, so IntPtr.Zero arrives at abf as null, which is the same call
                        // CreateDump makes.
                        Module1.abf(this.crashDumper_.op_MemberSelection(), (_EXCEPTION_POINTERS*)exceptionPointers.ToPointer());
                    }

                    public virtual unsafe void CreateDump()
                    {
                        Module1.abf(this.crashDumper_.op_MemberSelection(), null);
                    }

                    public unsafe CrashDumperUnmanaged* GetUnmanagedCrashDumper()
                    {
                        // After Dispose this returns null, because disposing crashDumper_ clears
                        // the handle's field.
                        CrashDumperUnmanaged* result = this.crashDumper_.Get();
                        return result;
                    }

                    public void ReleaseManagedResources()
                    {
                    }

                    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
                    {
                        if (disposing == true)
                        {
                            try
                            {
                                ReleaseManagedResources();
                            }
                            finally
                            {
                                // Nested finally blocks make each step run even when an earlier
                                // one throws: first the managed release, then the dumper handle,
                                // then the logger handle.
                                try
                                {
                                    ((System.IDisposable)this.crashDumper_).Dispose();
                                }
                                finally
                                {
                                    ((System.IDisposable)this.dumpCreatorLogger_).Dispose();
                                }
                            }
                        }
                    }

                    public void Dispose()
                    {
                        Dispose(true);
                        System.GC.SuppressFinalize(this);
                    }
                }
            }
        }
    }
}
