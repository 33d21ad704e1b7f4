/*
 * Lists the resources linked to one resource. ClusterResourceOpenEnum opens an enumeration of the
 * chosen Type, GetCount gives its size, and GetItem reads the name at an index and opens that
 * resource. ResourceEnumHandle closes the enumeration when disposed.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;

using Enterprise.Common;
using Enterprise.Common.Interop;

using Microsoft.Win32.SafeHandles;

namespace ClusterAwareness.Win32Imports {
    public static class ResourceEnum {
        /// <summary>
        /// Flags choosing which links to list: Provides lists resources that depend on the given
        /// one, and Depends lists those it depends on.
        /// </summary>
        [Flags]
        public enum Type : uint {
            Depends = 0x00000001,
            Provides = 0x00000002,
            Nodes = 0x00000004,
            All = Depends | Provides | Nodes,
        }

        const int ERROR_MORE_DATA = 234;

        [DllImport("ClusApi.dll", EntryPoint = "ClusterResourceOpenEnum", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern ResourceEnumHandle ClusterResourceOpenEnum(ResourceHandle resourceHandle, Type type);

        [DllImport("ClusApi.dll", EntryPoint = "ClusterResourceEnum", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int ClusterResourceEnum(ResourceEnumHandle hResEnum, uint index,
                                out Type type, StringBuilder name, ref uint nameSize);

        [DllImport("ClusApi.dll", EntryPoint = "ClusterResourceGetEnumCount", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern uint GetCount(ResourceEnumHandle hResEnum);

        /// <summary>
        /// Reads the name at index, growing the buffer while the call answers ERROR_MORE_DATA
        /// (capacity 256 with 300 needed gives 1 + max(512, 300) = 513), then opens the resource by
        /// that name. The returned handle belongs to the caller, who must dispose it, and it is
        /// invalid if the open failed.
        /// </summary>
        public static ResourceHandle GetItem(ResourceEnumHandle resourceEnum, uint index, out Type type, out string resourceName)
        {
            Guard.CheckNotNull(resourceEnum, "resourceEnum");
            Guard.CheckTrue(!resourceEnum.IsInvalid, "resourceEnum");

            StringBuilder resourceNameBuilder = new StringBuilder(Cluster.DefaultCch);
           
            while (true)
            {
                uint resourceNameSize = (uint)resourceNameBuilder.Capacity;
                
                int rc = ClusterResourceEnum(resourceEnum, index, out type, resourceNameBuilder, ref resourceNameSize);
                
                if (rc == ERROR_MORE_DATA)
                {
                    resourceNameBuilder.Capacity = 1 + Math.Max(2 * resourceNameBuilder.Capacity, (int) resourceNameSize);
                    continue;
                }
                
                Win32Guard.CheckSuccess(rc);
                break;
            }

            // A cluster handle is opened only to open the resource by name and is closed on
            // return.
            using (ClusterHandle cluster = Cluster.Open(null))
            {
                resourceName = resourceNameBuilder.ToString();
                
                return Resource.Open(cluster, resourceNameBuilder.ToString());
            }
            
        }
    }

    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public class ResourceEnumHandle : SafeHandleZeroOrMinusOneIsInvalid {
        public ResourceEnumHandle()
            : base(true) {
        }

        [DllImport("ClusApi.dll", EntryPoint = "ClusterResourceCloseEnum", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int Close(IntPtr handle);

        /// <summary>
        /// ClusterResourceCloseEnum returns a Win32 code that is zero on success; on failure the
        /// code is traced and false is returned, so the runtime records a failed release.
        /// </summary>
        override protected bool ReleaseHandle() {
            int err = Close(handle);

            if (err == 0)
                return true;

            int win32Error = Marshal.GetLastWin32Error();
            System.Diagnostics.Trace.WriteLine("ResourceEnumHandle::ReleaseHandle error: " + err);

            return false;
        }
    }

}
