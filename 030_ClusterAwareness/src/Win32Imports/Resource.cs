/*
 * Wraps cluster resource calls: it reads a resource's type, network name and state into growing
 * string buffers, and it takes every resource of one type owned by this machine offline and later
 * restores it. GetResourceStateCookie must run first, to record each matching resource and,
 * recursively, the resources depending on it. OfflineResource then stops the online ones.
 * OnlineResource reopens each recorded resource by name and restarts those that were online,
 * waiting up to five minutes for each. GetResourcesByType feeds both capture and offlining and
 * owns the handles it yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Interop;

namespace ClusterAwareness.Win32Imports
{
    public static class Resource
    {
        #region Win32Api

        /// <summary>
        /// Returns an invalid handle on failure, so callers test IsInvalid before use.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "OpenClusterResource", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern ResourceHandle Open(ClusterHandle cluster, string name);

        /// <summary>
        /// Returns ResourceState.Unknown on failure with the last error set; nns and gns carry
        /// buffer sizes in characters in, and the lengths written or needed out.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "GetClusterResourceState", SetLastError=true, CharSet=CharSet.Unicode)]
        public static extern ResourceState GetState(ResourceHandle resource, StringBuilder nodeName, ref uint nns, StringBuilder groupName, ref uint gns);

        /// <summary>
        /// Returns false on failure with the last error set; ns carries the buffer size in
        /// characters in, and the length written or needed out.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "GetClusterResourceNetworkName", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool GetNetworkName(ResourceHandle resource, StringBuilder name, ref uint ns);

        const uint CLUSCTL_RESOURCE_GET_RESOURCE_TYPE = 0x0100002D;
        const int ERROR_MORE_DATA = 234;
        const int ERROR_IO_PENDING = 997;

        /// <summary>
        /// Returns a Win32 code directly; ncb is the output buffer size in bytes, and cb receives
        /// the bytes written or needed.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "ClusterResourceControl", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int Control(ResourceHandle resource, IntPtr NULL, uint code, IntPtr NULL2, uint ZERO, StringBuilder name, uint ncb, out uint cb);

        /// <summary>
        /// Both return a Win32 code; ERROR_IO_PENDING means the change continues in the background,
        /// which is why callers then poll the state.
        /// </summary>
        [DllImport("ClusApi.dll", EntryPoint = "OfflineClusterResource", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int OfflineResource(ResourceHandle resourceHandle);

        [DllImport("ClusApi.dll", EntryPoint = "OnlineClusterResource", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int OnlineResource(ResourceHandle resourceHandle);

        [DllImport("ClusApi.dll", EntryPoint = "GetClusterFromResource", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern ClusterHandle GetClusterFromResource(IntPtr handle);

        /// <summary>
        /// States counted as online or coming online. OfflineResource only stops resources in one
        /// of them, and RestoreResourceState only restarts resources whose saved state is one of
        /// them.
        /// </summary>
        static readonly IList<ResourceState> OnlineStates =new  List<ResourceState>() { ResourceState.Online, ResourceState.Initializing, ResourceState.OnlinePending }.AsReadOnly();


        /// <summary>
        /// Asks for the type name through ClusterResourceControl, retrying with a larger buffer
        /// while the call answers ERROR_MORE_DATA.
        /// </summary>
        public static string GetType(ResourceHandle resource)
        {
            StringBuilder resourceNameBuilder = new StringBuilder(Cluster.DefaultCch);

            uint requiredBytes;
            
            while (true)
            {
                // The control call takes a byte size, so the char capacity is converted: a
                // capacity of 256 gives GetMaxByteCount (256 + 1) × 2 = 514.
                uint resourceNameSize = (uint) Encoding.Unicode.GetMaxByteCount(resourceNameBuilder.Capacity);
                int rc = Control(
                    resource,
                    IntPtr.Zero,
                    CLUSCTL_RESOURCE_GET_RESOURCE_TYPE,
                    IntPtr.Zero,
                    0,
                    resourceNameBuilder,
                    resourceNameSize, 
                    out requiredBytes);

                if (rc == ERROR_MORE_DATA)
                {
                    // Grows to at least double: with capacity 256 and 600 bytes required,
                    // GetMaxCharCount(600) is 301, so the new capacity is 1 + max(512, 301) = 513.
                    resourceNameBuilder.Capacity = 1 + Math.Max(2 * resourceNameBuilder.Capacity, Encoding.Unicode.GetMaxCharCount((int)requiredBytes));
                    continue;
                }

                Win32Guard.CheckSuccess(rc);
                break;
            }
           
            return resourceNameBuilder.ToString();

        }


        /// <summary>
        /// Unlike GetType, this call takes its size in characters and signals failure through its
        /// bool result and the last error.
        /// </summary>
        public static string GetNetworkName(ResourceHandle resource)
        {
            Guard.CheckNotNull(resource, "resource");
            Guard.CheckTrue(!resource.IsInvalid, "resource");

            StringBuilder resourceNameBuilder = new StringBuilder(Cluster.DefaultCch);
            
            while (true)
            {
                uint resourceNameSize = (uint)resourceNameBuilder.Capacity;
                
                if(GetNetworkName(resource, resourceNameBuilder, ref resourceNameSize))
                    break;

                //get last win32 error
                int rc = Marshal.GetLastWin32Error();
                
                if (rc == ERROR_MORE_DATA)
                {
                    // With capacity 256 and a reported need of 300 characters, the new capacity is
                    // 1 + max(512, 300) = 513.
                    resourceNameBuilder.Capacity = 1 + Math.Max(2 * resourceNameBuilder.Capacity, ((int)resourceNameSize));
                    continue;
                }

                Win32Guard.CheckSuccess(rc);
            }

            return resourceNameBuilder.ToString();
            
        }


        #endregion

     /// <summary>
     /// Upper bound for each wait on a resource state change; a new five-minute TimeSpan is built
     /// on every read.
     /// </summary>
     static TimeSpan ServiceWaitTime 
    { 
        get { return new TimeSpan(0, 5, 0); } 
    }
        
        #region High level API
        
        /// <summary>
        /// Convenience overload that discards the group name.
        /// </summary>
        public static ResourceState GetState(ClusterHandle cluster, string resourceName, out string nodeName)
        {
            string groupName;
            return GetState(cluster, resourceName, out nodeName, out groupName);
        }

        
        /// <summary>
        /// Opens the named resource only for this call; the handle is closed when the using block
        /// ends, after the state and names are read.
        /// </summary>
        public static ResourceState GetState(ClusterHandle cluster, string resourceName, out string nodeName, out string groupName)
        {
            Guard.CheckNotNull(cluster, "cluster");
            Guard.CheckTrue(!cluster.IsInvalid, "cluster");
            Guard.CheckNotEmpty(resourceName, "resourceName");

            using (ResourceHandle resource = Open(cluster, resourceName))
            {
                Win32Guard.CheckTrue(!resource.IsInvalid);
                return GetState(resource, out nodeName, out groupName);
            }
        }

        /// <summary>
        /// These overloads drop the names the caller does not need and forward to the version with
        /// both out parameters.
        /// </summary>
        public static ResourceState GetState(ResourceHandle resource)
        {
            string nodeName;
            return GetState(resource, out nodeName);
        }

        public static ResourceState GetState(ResourceHandle resource, out string nodeName)
        {
            string groupName;
            return GetState(resource, out nodeName, out groupName);
        }

        /// <summary>
        /// Reads the state, owner node name and group name in one call, treats Unknown as the
        /// failure signal, and retries with larger buffers on ERROR_MORE_DATA.
        /// </summary>
        public static ResourceState GetState(ResourceHandle resource, out string nodeName, out string groupName)
        {
            Guard.CheckNotNull(resource, "resource");
            Guard.CheckTrue(!resource.IsInvalid, "resource");

            StringBuilder nodeBuilder = new StringBuilder(Cluster.DefaultCch);
            StringBuilder groupBuilder = new StringBuilder(Cluster.DefaultCch);

            ResourceState state;
            
            while (true)
            {
                uint nns = (uint)nodeBuilder.Capacity;
                uint gns = (uint)groupBuilder.Capacity;

                state = GetState(resource, nodeBuilder, ref nns, groupBuilder, ref gns);

                if (state != ResourceState.Unknown)
                    break;

                //get last win32 error
                int rc = Marshal.GetLastWin32Error();

                if (rc == ERROR_MORE_DATA)
                {
                    // Both buffers grow even if only one was short: with both at 256 and nns
                    // returned as 400, the node buffer becomes 1 + max(512, 400) = 513 and the
                    // group buffer 1 + max(512, gns).
                    nodeBuilder.Capacity = 1 + Math.Max(2 * nodeBuilder.Capacity, ((int)nns));
                    groupBuilder.Capacity = 1 + Math.Max(2 * groupBuilder.Capacity, ((int)gns));
                    continue;
                }

                Win32Guard.CheckSuccess(rc);
            }

            nodeName = nodeBuilder.ToString();
            groupName = groupBuilder.ToString();

            return state;
        }

        //This function gets all the resources of the given type and the nested resources. The state and the nested resources
        // are stored in a list to be used later.
        public static ResourceStateCookie GetResourceStateCookie(String resourceType)
        {
            // States are read at call time, so this must run before OfflineResource;
            // OnlineResource later reads each entry's ResourceName and ProtectionState.
            return new ResourceStateCookie
            {
                States = GetResourceStates(resourceType)
            };
        }

        /// <summary>
        /// Takes offline each resource of resourceType owned by this machine whose state is in
        /// OnlineStates, then waits up to five minutes for it to report Offline.
        /// </summary>
        public static void OfflineResource(String resourceType, ICurrentTimeProvider currentTimeProvider,
                   ISleeper sleeper)
        {

            
            // The Where predicate has a side effect: it issues the offline request. Only resources
            // whose request returned ERROR_IO_PENDING are waited on, so a request that completed
            // at once or failed gets no wait. Each handle is used before enumeration advances,
            // because GetResourcesByType closes it when it moves on.
            GetResourcesByType(resourceType)
                .Where(res =>
                {
                    return OnlineStates.Contains(GetState(res.Value))
                    && (OfflineResource(res.Value) == ERROR_IO_PENDING);
                }).ForEach(res => WaitForResourceState(res.Value, ResourceState.Offline, ServiceWaitTime, currentTimeProvider, sleeper));
            }

        /// <summary>
        /// Restores the states recorded in cookie; resourceType is only validated here, since the
        /// cookie already holds the names.
        /// </summary>
        public static void OnlineResource(String resourceType, ResourceStateCookie cookie,
                    ICurrentTimeProvider currentTimeProvider, ISleeper sleeper)
        {
            Guard.CheckNotEmpty(resourceType, "resourceType");             
            Guard.CheckNotNull(cookie, "cookie");


            // Each saved resource is reopened by name, because the handles used during capture
            // were closed once it finished.
            using (ClusterHandle cluster = Cluster.Open(string.Empty))
            {
                cookie.States
                .ForEach(state =>
                { 
                   using (ResourceHandle resourceHandle = Resource.Open(cluster, state.ResourceName))
                    {
                        RestoreResourceState(state.ProtectionState, resourceHandle, currentTimeProvider, sleeper);
                    }
                });
            }
        }

        /// <summary>
        /// Acts only when the saved state is in OnlineStates: it starts the resource and waits
        /// until it reports exactly that state or five minutes pass. Resources saved as Offline,
        /// Failed or any other state are left untouched.
        /// </summary>
        static void RestoreResourceState(ResourceState targetState, ResourceHandle resourceHandle, ICurrentTimeProvider currentTimeProvider, ISleeper sleeper)
        {
            Win32Guard.CheckTrue(!resourceHandle.IsInvalid);
            
            if (OnlineStates.Contains(targetState))
            {
                OnlineResource(resourceHandle);
                WaitForResourceState(resourceHandle, targetState, ServiceWaitTime, currentTimeProvider, sleeper);
            }

        }
        #endregion


        /// <summary>
        /// A lazy iterator: the cluster and enumerator are opened on the first MoveNext and closed
        /// when enumeration ends or the enumerator is disposed. Each yielded handle is closed as
        /// soon as the caller advances, so it must not be kept.
        /// </summary>
        static IEnumerable<KeyValuePair<string, ResourceHandle>> GetResourcesByType(string resourceType)
        {
            using (ClusterHandle cluster = Cluster.Open(string.Empty))
            {
                Win32Guard.CheckTrue(!cluster.IsInvalid, "Cannot open cluster");

                using (ClusterEnumHandle enumeratorHandle = ClusterEnum.Open(cluster, ClusterEnum.Type.Resource))
                {
                    Win32Guard.CheckTrue(!enumeratorHandle.IsInvalid, "Cannot open cluster enumerator");

                    uint count = ClusterEnum.GetCount(enumeratorHandle);

                    for (uint index = 0; index < count; ++index)
                    {

                        string resourceName = ClusterEnum.GetItem(enumeratorHandle, index);

                        using (ResourceHandle resource = Resource.Open(cluster, resourceName))
                        {
                            Win32Guard.CheckTrue(!resource.IsInvalid, "Cannot get resource '{0}' from cluster enumerator. Resource index is {1}", resourceName, index);


                                //only get cluster resources of the requested type.
                                if (string.Compare(Resource.GetType(resource), resourceType) != 0)
                                {
                                    continue;
                                }

                                string ownerNodeName;
                                // Only the owner node name is used here; the returned state is
                                // discarded.
                                Resource.GetState(resource, out ownerNodeName);

                                // A case-insensitive match against this machine's name, so only
                                // resources currently owned by the local node are yielded.
                                if (string.Compare(ownerNodeName, Environment.MachineName, true) != 0)
                                {
                                    continue;
                                }

                                yield return new KeyValuePair<string, ResourceHandle>(resourceName, resource);
                        }
                        
                    }

                }
            }
        }
 
  

        /// <summary>
        /// Polls every five seconds until the state matches or timeToWait passes, and simply
        /// returns on timeout without reporting it. The state is checked before the first sleep, so
        /// a resource already in targetState returns at once. With a real clock, a resource that
        /// never arrives is slept on 61 times, since 5 s × 61 = 305 s is the first total above 300
        /// s.
        /// </summary>
        static void WaitForResourceState (ResourceHandle resource, ResourceState targetState, TimeSpan timeToWait, ICurrentTimeProvider currentTimeProvider, ISleeper sleeper)
        {
            string resourceNode = null;
           DateTime now =  currentTimeProvider.GetCurrentUtcTime();

            while (Resource.GetState(resource, out resourceNode) != targetState)
            {
                sleeper.Sleep(TimeSpan.FromMilliseconds(5000));

                if (currentTimeProvider.GetCurrentUtcTime() - now > timeToWait)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the list depth-first, with each resource ahead of those that depend on it, so
        /// OnlineResource starts providers before their dependents. Entries are not deduplicated: a
        /// resource reached from two parents is listed twice.
        /// </summary>
        static List<ResourceStateDescriptor> GetResourceStates(string resourceType)
        {
            List<ResourceStateDescriptor> resourcesList = new List<ResourceStateDescriptor>();

            foreach (KeyValuePair<string, ResourceHandle> resource in GetResourcesByType(resourceType))
                AddStateWithDependents(resourcesList, resource);

            return resourcesList;
        }

        /// <summary>
        /// Adds this resource's state, then recurses into every resource that depends on it, as
        /// listed by the Provides enumeration.
        /// </summary>
        private static void AddStateWithDependents(ICollection<ResourceStateDescriptor> list, KeyValuePair<string, ResourceHandle> resourcePair)
        {
            using (ClusterHandle cluster = Cluster.Open(string.Empty))
            {

				Win32Guard.CheckTrue(!cluster.IsInvalid);
				string nodeName;
				// The state is read by reopening the resource by name on a fresh cluster handle,
				// not through resourcePair.Value; the node name is discarded.
				list.Add(new ResourceStateDescriptor(resourcePair.Key, GetState(cluster, resourcePair.Key, out nodeName)));
            }

                using (ResourceEnumHandle resourceEnumHandle = ResourceEnum.ClusterResourceOpenEnum(resourcePair.Value,
                            ResourceEnum.Type.Provides))
                {
                    uint resourceEnumCounter = ResourceEnum.GetCount(resourceEnumHandle);

                    for (uint index = 0; index < resourceEnumCounter; index++)
                    {
                        ResourceEnum.Type type;
                        string resourceName;

                        // GetItem opens a new handle for each dependent, which is closed once that
                        // dependent's own subtree has been recorded.
                        using (ResourceHandle resourceHandle = ResourceEnum.GetItem(resourceEnumHandle, index,
                                                                                      out type, out resourceName))
                        {

                            Win32Guard.CheckTrue(!resourceHandle.IsInvalid);
                            
                            AddStateWithDependents(list, new KeyValuePair<string, ResourceHandle>(resourceName, resourceHandle));
                        }
                    }
                }
        }
    }
}
