/*
 * Imports the two cluster API calls for change notification. Create opens a notification port on a
 * cluster handle for the event classes chosen by a Filter bitmask. GetNotify then waits on that
 * port for the next event and reports its filter bit, the caller's key and the affected object's
 * name, so the port must exist before GetNotify is called.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;

namespace ClusterAwareness.Win32Imports {
    public static class NotifyPort {
        /// <summary>
        /// Bit flags that can be ORed together to subscribe to several event classes at once; All
        /// sets every bit.
        /// </summary>
        [Flags]
        public enum Filter : uint {
            NodeState = 0x00000001,
            NodeDeleted = 0x00000002,
            NodeAdded = 0x00000004,
            NodeProperty = 0x00000008,
            RegistryName = 0x00000010,
            RegistryAttributes = 0x00000020,
            RegistryValue = 0x00000040,
            RegistrySubtree = 0x00000080,
            ResourceState = 0x00000100,
            ResourceDeleted = 0x00000200,
            ResourceAdded = 0x00000400,
            ResourceProperty = 0x00000800,
            GroupState = 0x00001000,
            GroupDeleted = 0x00002000,
            GroupAdded = 0x00004000,
            GroupProperty = 0x00008000,
            ResourceTypeDeleted = 0x00010000,
            ResourceTypeAdded = 0x00020000,
            ResourceTypeProperty = 0x00040000,
            ClusterReconnect = 0x00080000,
            NetworkState = 0x00100000,
            NetworkDeleted = 0x00200000,
            NetworkAdded = 0x00400000,
            NetworkProperty = 0x00800000,
            NetinterfaceState = 0x01000000,
            NetinterfaceDeleted = 0x02000000,
            NetinterfaceAdded = 0x04000000,
            NetinterfaceProperty = 0x08000000,
            QuorumState = 0x10000000,
            ClusterState = 0x20000000,
            ClusterProperty = 0x40000000,
            HandleClose = 0x80000000,
            All = 0xffffffff
        }

        /// <summary>
        /// Passing INVALID_HANDLE_VALUE as the first argument makes the API create a new port;
        /// notifyKey comes back from GetNotify with each event.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "CreateClusterNotifyPort", SetLastError=true)]
        public static extern NotifyPortHandle Create(IntPtr INVALID_HANDLE_VALUE, ClusterHandle cluster, Filter filter, IntPtr notifyKey);

        /// <summary>
        /// Returns a Win32 error code rather than a bool; size is in characters and timeout is in
        /// milliseconds.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "GetClusterNotify", CharSet = CharSet.Unicode, SetLastError=true)]
        public static extern int GetNotify(NotifyPortHandle notifyPort, out IntPtr notifyKey, out Filter filter, StringBuilder name, ref uint size, uint timeout);
    }
}
