using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;

using ClusterAwareness.Interfaces;
using ClusterAwareness.Win32Imports;

namespace ClusterAwareness
{
    /// <summary>
    /// Detects when a Clustered Exchange instance goes online as well as when it goes offline.
    /// </summary>
    public class VirtualServerWatcher : IDisposable, IVirtualServerWatcher
    {
        /// <summary>
        /// Compared case-sensitively with the type name the cluster reports for each resource. Any
        /// change in spelling stops both discovery here and the event filtering in
        /// NotifyEventHandler.
        /// </summary>
        const string VirtualServerResourceType = "Microsoft Exchange Information Store";

        #region static methods
        /// <summary>
        /// Checks whether active clustered Exchange instance is running on this node.
        /// Note that unclustered Exchance always considered 'active'.
        /// </summary>
        static public bool IsActiveServer
        {
            get
            {
                // Goes by the code: true only when an Information Store resource is online and
                // owned by this machine. It is false whenever the cluster service is not running.
                return !string.IsNullOrEmpty(ActiveServerName);
            }
        }


        /// <summary>
        /// Gets the name of the active Exchange Virtual Server instance.
        /// </summary>
        static public string ActiveServerName
        {
            get
            {
                // If Cluster Service is not working on this machine, then return no name.
                if (!Node.IsRunning) return string.Empty;

                Dictionary<string, string> resources;
                // The handle is opened once and used for every lookup below. It is closed when the
                // using block ends, including on the early return.
                using (ClusterHandle clusterHandle = Cluster.Open(string.Empty))
                {
                    Win32Guard.CheckTrue(!clusterHandle.IsInvalid);

                    resources = GetAllExchangeVirtualServers(clusterHandle);

                    // Returns the network name of the first online resource whose owner node
                    // matches this machine, ignoring case. Dictionary order is not defined, so if
                    // several are online here, which one wins is not fixed.
                    foreach (string resource in resources.Keys)
                    {
                        string nodeName;
                        ResourceState resourceState = Resource.GetState(clusterHandle, resource, out nodeName);

                        if (resourceState == ResourceState.Online &&
                            string.Compare(Environment.MachineName, nodeName, true) == 0)
                        {
                            // We found the active server so our job is done.
                            return resources[resource];
                        }
                    }
                }

                return string.Empty;
            }
        }
        
        /// <summary>
        /// Maps each resource name of the Information Store type to its network name. Returns an
        /// empty dictionary when there are none. Throws through Win32Guard if any resource in the
        /// cluster cannot be opened.
        /// </summary>
        static private Dictionary<string, string> GetAllExchangeVirtualServers(ClusterHandle clusterHandle)
        {
            Guard.CheckTrue(!clusterHandle.IsInvalid, "clusterHandle");

            Dictionary<string, string> resources = new Dictionary<string, string>();

            using (ClusterEnumHandle clusterEnumHandle = ClusterEnum.Open(clusterHandle, ClusterEnum.Type.Resource))
            {
                Win32Guard.CheckTrue(!clusterEnumHandle.IsInvalid);
                uint count = ClusterEnum.GetCount(clusterEnumHandle);

                for (uint index = 0; index < count; index++)
                {
                    string resourceName = ClusterEnum.GetItem(clusterEnumHandle, index);
                    using (ResourceHandle resourceHandle = Resource.Open(clusterHandle, resourceName))
                    {
                        Win32Guard.CheckTrue(!resourceHandle.IsInvalid);

                        // Only process resources that are active Exchange virtual server resources.
                        var type = Resource.GetType(resourceHandle);
                        if (string.Compare(type, VirtualServerResourceType) == 0)
                        {
                            // The indexer is used rather than Add, so a repeated resource name
                            // overwrites instead of throwing.
                            resources[resourceName] = Resource.GetNetworkName(resourceHandle);
                        }
                    }
                }
            }
            return resources;
        }
        #endregion

        private string _virtualServerNameCache;
        private NotificationPort _notifyPort;
        /// <summary>
        /// False forces the next UpdateNotificationPortIfNeeded to rebuild the port and re-read the
        /// active server. ClusterState notifications set it back to false.
        /// </summary>
        private bool _isNotifyPortUpToDate;
        private readonly IComponentLogger _logger;

        /// <summary>
        /// Gets virtual server name.
        /// </summary>
        public string ServerName
        {
            get { return _virtualServerNameCache; }
        }

        /// <summary>
        /// Imforms whether the server is considered to be currently Active.
        /// </summary>
        public bool IsActive
        {
            get { return !string.IsNullOrEmpty(ServerName); }
        }
        
        /// <summary>
        /// The object used for keeping shared state synchronized
        /// </summary>
        private readonly object _stateSync = new object();

        public VirtualServerWatcher(IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(new { logger });
            _isNotifyPortUpToDate = false;
            _logger = logger;
            // If the cluster service is not running, no port is created and IsActive stays false
            // until this is called again.
            UpdateNotificationPortIfNeeded();
        }

        public void Dispose()
        {
            DisposeNotificationPort();
        }

        /// <summary>
        /// Occurs when Exchange virtual server becomes active on this node.
        /// </summary>
        public event DataEventHandler<string> ServerActivated;

        /// <summary>
        /// Occurs when Exchange virtual server goes offine on this node.
        /// </summary>
        public event DataEventHandler<string> ServerDeactivated;

        private void DisposeNotificationPort()
        {
            if (_notifyPort == null)
                return;
            _notifyPort.NotifyEvent -= NotifyEventHandler;
            _notifyPort.Dispose();
        }

        public void UpdateNotificationPortIfNeeded()
        {
            string serverName;
            lock (_stateSync)
            {
                // Also returns when the cluster service is down, leaving the cached name and the
                // old port untouched.
                if (_isNotifyPortUpToDate || (!Node.IsRunning))
                    return;

                // The old port is unsubscribed before the new one is made, so each notification
                // reaches the handler only once.
                DisposeNotificationPort();
                _virtualServerNameCache = ActiveServerName;
                serverName = _virtualServerNameCache;
                // ClusterState notifications invalidate the port; ResourceState notifications
                // drive activation and deactivation.
                _notifyPort = new NotificationPort(NotifyPort.Filter.ClusterState | NotifyPort.Filter.ResourceState);
                _notifyPort.NotifyEvent += NotifyEventHandler;
                _isNotifyPortUpToDate = true;
            }

            // Raising happens after the lock is released. Handlers run on thread-pool threads, so
            // waiting on done while holding _stateSync would deadlock any handler that reaches
            // CheckResourceState or InvalidateNotificationPort.
            if (string.IsNullOrEmpty(serverName))
                return;

            // We just recreated notification port, that means that we may have just
            // missed ON->OFF transition of this resource.
            // In order to look out for such cases we take resource state snapshot
            // and then checking to see if it is now indicates it's online.
            // Whenever we do this resource state snapshot we need to make sure that
            // we are invoking event handlers called for this event before serving any
            // events that we pick via the newly created port.
            // To do this we wait for the invocations to finish by blocking on Set() method
            // of auto-reset event bellow.
            AutoResetEvent done = new AutoResetEvent(false);
            RaiseEvent(ServerActivated, _virtualServerNameCache, done);
            // Returns once every subscribed handler has finished, or at once when there are none.
            done.WaitOne();
        }

        /// <summary>
        /// Rises specified event handler in a thread-safe manner.
        /// </summary>
        /// <param name="eventHandler">Event handler to be invoked.</param>
        /// <param name="name">Name associated with the event.</param>
        protected virtual void RaiseEvent(DataEventHandler<string> eventHandler, string name)
        {
            RaiseEvent(eventHandler, name, null);
        }

        /// <summary>
        /// Rises specified event handler in a thread-safe manner.
        /// </summary>
        /// <param name="eventHandler">Event handler to be invoked.</param>
        /// <param name="name">Name associated with the event.</param>
        /// <param name="done">Event that will be set when event has been handled.</param>
        protected virtual void RaiseEvent(DataEventHandler<string> eventHandler, string name, AutoResetEvent done)
        {
            // With no subscribers, done is signalled here so a caller waiting on it does not block
            // forever.
            if (eventHandler == null)
            {
                if (done != null)
                    done.Set();
                return;
            }
            Delegate[] d = eventHandler.GetInvocationList();
            // Each completion decrements the count, and the one that reaches zero sets done.
            // Example: with 3 handlers, done is set after the third finishes.
            int numToDo = d.Length;
            AsyncCallback asyncCallback = null;
            foreach (DataEventHandler<string> e in d.OfType<DataEventHandler<string>>())
            {
                DataEventHandler<string> handler = e;
                DataEventHandler<string> safeInvocationWithCallback =
                    new DataEventHandler<string>(
                        (sender, args) =>
                            {
                                // Handler exceptions go to the logger instead of propagating. That
                                // way EndInvoke does not rethrow and the countdown still reaches
                                // zero.
                                ExceptionHandling.CriticalExceptionSafeHandle(() => handler(sender, args),
                                                                              exception =>
                                                                                  {
                                                                                      _logger.
                                                                                          WriteError(exception);
                                                                                  });
                            });
                DataEventArgs<string> safeInvoke = new DataEventArgs<string>(name);
                // One callback is shared by all handlers. The delegate is passed as async state so
                // EndInvoke is called on the same delegate that began the call.
                if (asyncCallback == null)
                {
                    asyncCallback = new AsyncCallback(ar =>
                                                          {
                                                              ((DataEventHandler<string>)ar.AsyncState).EndInvoke(ar);
                                                              if (done != null && 0 == Interlocked.Decrement(ref numToDo))
                                                                  done.Set();
                                                          });
                }
                // Delegate BeginInvoke runs the handler on the thread pool (.NET Framework only).
                // RaiseEvent returns before handlers finish unless the caller waits on done.
                safeInvocationWithCallback.BeginInvoke(this, safeInvoke, asyncCallback, safeInvocationWithCallback);
            }
        }

        /// <summary>
        /// Handles notify events by checking resource state and notifying all the event previously registered via
        /// Start method.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void NotifyEventHandler(object sender, NotifyEventArgs e)
        {
            Guard.CheckNotNull(e, "notifyEventArgs");

            // ClusterState takes priority. A notification carrying both bits is treated only as a
            // cluster state change.
            if ((e.Filter & NotifyPort.Filter.ClusterState) != 0)
            {
                Trace.WriteLine("VSW: ClusterState received for " + e.Name);
                InvalidateNotificationPort();
            }
            else
            {
                // Fresh handles are opened for every notification. State is read before the type
                // check, so the trace records every resource, not only Information Store ones.
                using (ClusterHandle clusterHandle = Cluster.Open(String.Empty))
                {
                    Win32Guard.CheckTrue(!clusterHandle.IsInvalid);
                    using (ResourceHandle resourceHandle = Resource.Open(clusterHandle, e.Name))
                    {
                        Win32Guard.CheckTrue(!resourceHandle.IsInvalid);
                        string nodeName;
                        ResourceState resourceState = Resource.GetState(resourceHandle, out nodeName);
                        Trace.WriteLine(string.Format("VSW: Resource {0}; State {1}; Node Name {2}", e.Name, resourceState, nodeName));

                        if (string.Compare(Resource.GetType(resourceHandle), VirtualServerResourceType) != 0)
                        {
                            // we only care about events on the virtual server resources
                            return;
                        }

                        string virtualServerName = Resource.GetNetworkName(resourceHandle);
                        CheckResourceState(nodeName, virtualServerName, resourceState);
                    }
                }
            }
        }

        private void InvalidateNotificationPort()
        {
            // This should be called whenever Cluster is being moved to another node, but iVSW is still running.
            // Forcing recreation notification port when Cluster is back will cause Update operation on VSW.
            lock (_stateSync)
            {
                // The next UpdateNotificationPortIfNeeded will rebuild the port and re-read the
                // active server.
                _isNotifyPortUpToDate = false;
                if (!string.IsNullOrEmpty(_virtualServerNameCache))
                {
                    // Deactivation is raised only when a name is cached, so repeated ClusterState
                    // notifications raise it at most once.
                    RaiseEvent(ServerDeactivated, _virtualServerNameCache);
                    _virtualServerNameCache = string.Empty;
                }
            }
        }

        private void CheckResourceState(string nodeName, string virtualServerName, ResourceState resourceState)
        {
            // Both guards throw on an empty value, so a resource state that reports no owner node
            // ends the handler with an exception.
            Guard.CheckNotEmpty(nodeName, "nodeName");
            Guard.CheckNotEmpty(virtualServerName, "virtualServerName");
            bool machineNameMatch;
            bool virtualServerNameMatch;
            
            lock (_stateSync)
            {
                machineNameMatch = 0 == string.Compare(Environment.MachineName, nodeName, true);
                virtualServerNameMatch = string.Equals(virtualServerName, _virtualServerNameCache);

                // Online on this machine raises ServerActivated even when the name is already
                // cached, so repeated Online notifications raise it again.
                if (resourceState == ResourceState.Online && machineNameMatch)
                {
                    RaiseEvent(ServerActivated, virtualServerName);
                    _virtualServerNameCache = virtualServerName;
                }
                else if (resourceState == ResourceState.Offline && virtualServerNameMatch)
                {
                    RaiseEvent(ServerDeactivated, virtualServerName);
                    _virtualServerNameCache = String.Empty;
                }
                else if (resourceState == ResourceState.Failed)
                {
                    // Failed needs both conditions: this machine owns the resource and its name is
                    // the one cached.
                    if (machineNameMatch && virtualServerNameMatch)
                    {
                        RaiseEvent(ServerDeactivated, virtualServerName);
                        _virtualServerNameCache = String.Empty;
                    }
                }
            }
        }
    }
}
