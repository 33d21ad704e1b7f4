using ClusterAwareness.Interfaces;
using Enterprise.Common;

namespace ClusterAwareness
{
    /// <summary>
    /// Wraps an instance of <see cref="IVirtualServerWatcher"/> and makes the events raised on that original instance
    /// "flow through" to 2 delegating virtual server watchers.
    /// <BR/> The effect is that <see cref="FirstVirtualServerWatcher"/> will "onwards fire" the <see cref="IVirtualServerWatcher.ServerActivated"/> event
    /// before the <see cref="SecondVirtualServerWatcher"/> does.
    /// </summary>
    public class OrderedVirtualServerWatcher
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="virtualServerWatcher">The watcher whose events are passed on.</param>
        public OrderedVirtualServerWatcher(IVirtualServerWatcher virtualServerWatcher)
        {
            // Exists so that two subscribers always see ServerActivated in a fixed order: first,
            // then second. Order among subscribers of a single event is not relied on.
            Guard.CheckNotNull(virtualServerWatcher, "virtualServerWatcher");

            DelegatingVirtualServerWatcher firstVirtualServerWatcher = new DelegatingVirtualServerWatcher(virtualServerWatcher);
            DelegatingVirtualServerWatcher secondVirtualServerWatcher = new DelegatingVirtualServerWatcher(virtualServerWatcher);

            // One handler on the source drives both wrappers in turn. If a first-watcher handler
            // throws, the second watcher is never notified.
            virtualServerWatcher.ServerActivated += delegate(object sender, DataEventArgs<string> arguments)
            {
                firstVirtualServerWatcher.RaiseServerActivatedEvent(sender, arguments);
                secondVirtualServerWatcher.RaiseServerActivatedEvent(sender, arguments);
            };

            virtualServerWatcher.ServerDeactivated += delegate(object sender, DataEventArgs<string> arguments)
            {
                firstVirtualServerWatcher.RaiseServerDeactivatedEvent(sender, arguments);
                secondVirtualServerWatcher.RaiseServerDeactivatedEvent(sender, arguments);
            };

            // The subscriptions are never removed, so the source keeps both wrappers alive.
            FirstVirtualServerWatcher = firstVirtualServerWatcher;
            SecondVirtualServerWatcher = secondVirtualServerWatcher;
        }

        public IVirtualServerWatcher FirstVirtualServerWatcher
        {
            get;
            private set;
        }

        public IVirtualServerWatcher SecondVirtualServerWatcher
        {
            get;
            private set;
        }

        /// <summary>
        /// Simple wrapper around an instance of IVirtualServerWatcher.
        /// 
        /// The wrapped instance is used to return the ServerName and IsActive.
        /// The events are raised only through RaiseServerActivatedEvent and RaiseServerDeactivatedEvent.
        /// </summary>
        private class DelegatingVirtualServerWatcher : IVirtualServerWatcher
        {
            /// <summary>
            /// Instance used to retrieve ServerName and IsActive.
            /// </summary>
            private readonly IVirtualServerWatcher _virtualServerWatcher;

            /// <summary>
            /// State is read live from the wrapped watcher; only events are re-raised here.
            /// </summary>
            public DelegatingVirtualServerWatcher(IVirtualServerWatcher virtualServerWatcher)
            {
                _virtualServerWatcher = virtualServerWatcher;
            }

            public event DataEventHandler<string> ServerActivated = delegate { };
            public event DataEventHandler<string> ServerDeactivated = delegate { };

            /// <summary>
            /// ServerName from _virtualServerWatcher
            /// </summary>
            public string ServerName
            {
                get { return _virtualServerWatcher.ServerName; }
            }

            /// <summary>
            /// IsActive from _virtualServerWatcher
            /// </summary>
            public bool IsActive
            {
                get { return _virtualServerWatcher.IsActive; }
            }

            /// <summary>
            /// Raise a ServerActivated event on this instance.
            /// </summary>
            public void RaiseServerActivatedEvent(object sender, DataEventArgs<string> arguments)
            {
                ServerActivated(sender, arguments);
            }

            /// <summary>
            /// Raise a ServerDeactivated event on this instance.
            /// </summary>
            public void RaiseServerDeactivatedEvent(object sender, DataEventArgs<string> arguments)
            {
                ServerDeactivated(sender, arguments);
            }

        }

   }
}
