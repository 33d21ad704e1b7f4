/*
 * Wraps the cluster API in ClusApi.dll to open a cluster, enumerate its objects, query the node's
 * cluster state and own the native handles those calls return. Callers open a ClusterHandle, pass
 * it to ClusterEnum.Open to get a ClusterEnumHandle, read a count, then fetch each name by index.
 * Each SafeHandle subclass closes its native handle when it is disposed or finalized. Non-success
 * return codes are passed to Win32Guard checks.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Permissions;
using System.Text;

using Enterprise.Common;
using Enterprise.Common.Interop;

namespace ClusterAwareness.Win32Imports
{
    public static class Cluster
    {
        /// <summary>
        /// Starting capacity, in characters, of the name buffer in GetItem; the buffer grows
        /// whenever the native call reports ERROR_MORE_DATA.
        /// </summary>
        internal static readonly int DefaultCch = 256;

        [DllImport("ClusApi.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "OpenCluster")]
        static public extern ClusterHandle Open(string clusterName);

        [DllImport("ClusApi.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "GetClusterInformation")]
        static public extern int GetInformation(ClusterHandle cluster, StringBuilder name, ref UInt32 size, IntPtr lpClusterInfo);
    }

    public static class ClusterEnum
    {
        /// <summary>
        /// Selects which object kinds an enumeration returns; ALL is 0x3f, the OR of the six low
        /// flags 0x1 through 0x20, so it leaves out InternalNetwork.
        /// </summary>
        [Flags]
        public enum Type : uint
        {
            Node          = 0x00000001,
            Restype       = 0x00000002,
            Resource      = 0x00000004,
            Group         = 0x00000008,
            Network       = 0x00000010,
            Netinterface  = 0x00000020,
            InternalNetwork = 0x80000000,
            ALL           = 0x0000003f
        }

        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "ClusterOpenEnum")]
        static extern public ClusterEnumHandle Open(ClusterHandle cluster, Type type);

        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "ClusterGetEnumCount")]
        static extern public UInt32 GetCount(ClusterEnumHandle clusterEnum);

        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "ClusterEnum", CharSet = CharSet.Unicode)]
        static extern public int GetItem(ClusterEnumHandle clusterEnum, UInt32 index, out ClusterEnum.Type type, StringBuilder name, ref UInt32 size);

        /// <summary>
        /// Overload for callers that need only the name and not the object type.
        /// </summary>
        static public string GetItem(ClusterEnumHandle clusterEnum, UInt32 index)
        {
            ClusterEnum.Type type;
            return GetItem(clusterEnum, index, out type);
        }

        /// <summary>
        /// Calls ClusterEnum until the name fits. Each pass sends the current capacity in cLen; on
        /// result 234 the native call writes the needed length into cLen, and the capacity becomes
        /// 1 + max(2 × capacity, cLen). For example, capacity 256 with cLen 600 grows to 601, while
        /// cLen 300 grows to 513. Any other result ends the loop.
        /// </summary>
        static public string GetItem(ClusterEnumHandle clusterEnum, UInt32 index, out ClusterEnum.Type type)
        {
            Guard.CheckNotNull(clusterEnum, "clusterEnum");
            Guard.CheckTrue(!clusterEnum.IsInvalid, "clusterEnum");
            StringBuilder name = new StringBuilder(Cluster.DefaultCch);
            UInt32 cLen;
            int result;

            while (true)
            {
                cLen = (UInt32)name.Capacity;
                result = GetItem(clusterEnum, index, out type, name, ref cLen);
                if (result != 234) // ERROR_MORE_DATA
                    break;

                // resize the buffer to be long enough
                name.Capacity = 1 + Math.Max(2 * name.Capacity, (int)cLen);
            };

            // Checks the final result, success or any error other than ERROR_MORE_DATA, before the
            // buffer is read as a name.
            Win32Guard.CheckSuccess(result);

            return name.ToString();
        }
    }

    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public class ClusterEnumHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "ClusterCloseEnum")]
        static extern private int Close(IntPtr handle);

        public ClusterEnumHandle() : base(true) { }
        /// <summary>
        /// ClusterCloseEnum returns an error code, with zero meaning success, unlike the bool
        /// returned by the other handles' Close. A non-zero code is traced and false is returned.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            int result = Close(this.handle);
            if (result == 0)
                return true;

            Marshal.GetLastWin32Error();
            Trace.WriteLine("ClusterEnumHandle::ReleaseHandle error: " + result);
            return false;
        }
    }

    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public class ClusterHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "CloseCluster")]
        static extern private bool Close(IntPtr hCluster);

        public ClusterHandle() : base(true) { }
        /// <summary>
        /// CloseCluster's bool result is passed straight back as the release result.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            return Close(this.handle);
        }
    }
    
    public static class Node
    {
        /// <summary>
        /// GetNodeClusterState reports these values. IsClustered accepts NotRunning or Running, and
        /// IsRunning accepts only Running.
        /// </summary>
        public enum ClusterState : Int32
        {
            NotInstalled = 0,
            NotConfigured = 1,
            NotRunning = 3,
            Running = 19
        }

        /// <summary>
        /// The flag bits combine into the ClusterState values: Installed|Configured gives 3
        /// (NotRunning), and adding Running 0x10 gives 19 (Running).
        /// </summary>
        [Flags]
        enum Flags : int
        {
            Installed  = 0x1,
            Configured = 0x2,
            Running    = 0x10,
        }

        [DllImport("ClusApi.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "OpenClusterNode")]
        static public extern NodeHandle Open(ClusterHandle cluster, string name);

        [DllImport("ClusApi.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "GetNodeClusterState")]
        static public extern int GetClusterState(string nodeName, out ClusterState clusterState);

        public static bool IsClustered
        {
            get
            {
                // Each LocalNodeState read is a separate native call, so this line may query the
                // state twice.
                return LocalNodeState == ClusterState.NotRunning || LocalNodeState == ClusterState.Running;
            }
        }

        public static bool IsRunning
        {
            get
            {
                return LocalNodeState == ClusterState.Running;
            }
        }

        public static ClusterState LocalNodeState
        {
            get
            {
                ClusterState returnValue;
                // Passes an empty node name. A non-success return code is checked before the out
                // value is returned.
                Win32Guard.CheckSuccess(GetClusterState(string.Empty, out returnValue));
                return returnValue;
            }
        }
    }

    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public class NodeHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "CloseClusterNode")]
        static extern private bool Close(IntPtr handle);

        public NodeHandle() : base(true) { }
        
        /// <summary>
        /// On a failed close, the last Win32 error is traced and false is returned.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            if (Close(this.handle))
                return true;

            int lastError = Marshal.GetLastWin32Error();
            Trace.WriteLine("NodeHandle::ReleaseHandle error: " + lastError);
            return false;
        }
    }

    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    public class NotifyPortHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("ClusApi.dll", SetLastError = true, EntryPoint = "CloseClusterNotifyPort")]
        static extern private bool Close(IntPtr handle);

        public NotifyPortHandle() : base(true) { }
        protected override bool ReleaseHandle()
        {
            return Close(this.handle);
        }
    }
}
