/*
 * A safe handle for an open cluster resource: zero and -1 count as invalid, and disposal closes
 * the resource through CloseClusterResource.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Enterprise.Common.Interop;

using Microsoft.Win32.SafeHandles;

namespace ClusterAwareness.Win32Imports {
    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public class ResourceHandle : SafeHandleZeroOrMinusOneIsInvalid {
        public ResourceHandle()
            : base(true) {
        }

        [DllImport("ClusApi.dll", EntryPoint = "CloseClusterResource", SetLastError = true)]
        static extern bool Close(IntPtr handle);

        /// <summary>
        /// CloseClusterResource returns a bool; on false, the last Win32 error is traced and false
        /// tells the runtime the release failed.
        /// </summary>
        override protected bool ReleaseHandle() {
            if (!Close(handle)) {
                int err = Marshal.GetLastWin32Error();
                Trace.WriteLine("ResourceHandle::ReleaseHandle error: " + err);
                return false;
            }

            return true;
        }
    }
}
