/*
 * Gives Win32JobObject, which holds a raw job object handle, the standard dispose pattern, with
 * CloseJob doing the actual close.
 */
namespace Enterprise
{
    namespace Common
    {
        namespace Interop
        {
            public partial class Win32JobObject : Enterprise.Common.Interop.Interfaces.Win32JobObjects.IJobObjectProcessRegistrar, System.IDisposable
            {
                private unsafe void* m_jobObjectHandle;

                /// <summary>
                /// Calls CloseJob only on explicit disposal; finalization takes no action on the handle.
                /// </summary>
                protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
                {
                    if (disposing == true)
                    {
                        CloseJob();
                    }
                }

                public void Dispose()
                {
                    // Nothing here records that the job was closed, so every Dispose call runs
                    // CloseJob again.
                    Dispose(true);
                    System.GC.SuppressFinalize(this);
                }
            }
        }
    }
}
