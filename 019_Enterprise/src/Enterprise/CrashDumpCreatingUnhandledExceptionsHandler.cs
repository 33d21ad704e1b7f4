/*
 * Keeps a crash-dump creator and an unmanaged filter handle. On explicit disposal it runs
 * ReleaseResources and then disposes the filter handle. Calling Dispose with disposing false
 * touches neither field.
 */
namespace Enterprise
{
    namespace Common
    {
        namespace Interop
        {
            namespace PostMortemDebugging
            {
                public class CrashDumpCreatingUnhandledExceptionsHandler : System.IDisposable
                {
                    private CrashDumpCreator crashDumper_;
                    private readonly CrashDumpFilterHandle unmanagedFilter_;

                    public void ReleaseResources()
                    {
                    }

                    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
                    {
                        if (disposing == true)
                        {
                            // The finally block disposes the filter handle even when
                            // ReleaseResources throws, and then lets the exception continue.
                            try
                            {
                                ReleaseResources();
                            }
                            finally
                            {
                                ((System.IDisposable)unmanagedFilter_).Dispose();
                            }
                        }
                    }

                    /// <summary>
                    /// Calling Dispose twice disposes the filter handle twice, and the handle's own
                    /// null check turns the second release into a no-op.
                    /// </summary>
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
