/*
 * Sends cluster notifications to NotifyEvent handlers. The class opens the local cluster and
 * starts a worker thread. That thread creates a notify port for the caller's filter plus
 * HandleClose and waits up to 5 seconds for each notification. When the cluster reconnects,
 * StartNewNotificationPortThread opens a new handle and starts a replacement thread, and the old
 * thread then ends. Handlers run on the worker thread.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using ClusterAwareness.Win32Imports;
using Enterprise.Common;
using Enterprise.Common.Interop;

namespace ClusterAwareness
{
	public class NotificationPort : IDisposable
	{
		private Thread _notificationPortThread;
		private ClusterHandle _clusterHandle;
		private readonly object _lockForNotificationPortThread = new object();
        private readonly NotifyPort.Filter _filter;

        /// <summary>
        /// The empty delegate means raising the event never finds a null invocation list.
        /// </summary>
        public event NotifyEventHandler NotifyEvent = delegate { };
		
		public NotificationPort(NotifyPort.Filter filter)
		{
            _filter = filter;

			StartNewNotificationPortThread();            
		}

		/// <summary>
		/// Disposes only the current cluster handle and drops the thread reference. It does not
		/// wait for the thread.
		/// </summary>
		public void Dispose()
		{
		    _clusterHandle.Dispose();
			_notificationPortThread = null;
		}
		
		protected virtual void OnNotifyEvent(NotifyEventArgs args)
		{
			NotifyEvent( this, args );
		}

		private void StartNewNotificationPortThread()
		{
			// The new handle is opened outside the lock. The lock covers only the swap and the
			// thread start.
			ClusterHandle clusterHandle = Cluster.Open( string.Empty );
			Win32Guard.CheckTrue( !clusterHandle.IsInvalid );

			ClusterHandle savedClusterHandle;
			lock( _lockForNotificationPortThread )
			{
				savedClusterHandle = _clusterHandle;
				_clusterHandle = clusterHandle;

				_notificationPortThread = new Thread( NotificationPortThreadFunc );
				_notificationPortThread.Start();
			}

			// The old handle is disposed only after the new thread has started, so a handle is
			// open the whole time.
			if( savedClusterHandle != null )
			{
				savedClusterHandle.Dispose();
			}            
		}

		private void NotificationPortThreadFunc()
		{
			Guard.CheckTrue( !_clusterHandle.IsInvalid, "clusterHandle" );
      
			const NotifyPort.Filter filterForHandleClose = NotifyPort.Filter.HandleClose;
			// HandleClose is always requested so the loop learns when the cluster has closed the
			// port, even if the caller did not ask for it.
			NotifyPort.Filter extendedFilter = filterForHandleClose | _filter;

			using( NotifyPortHandle notificationHandle = NotifyPort.Create( new IntPtr( -1 ), _clusterHandle, extendedFilter, IntPtr.Zero ) )
			{
				Win32Guard.CheckTrue( !notificationHandle.IsInvalid );

				StringBuilder buffer = new StringBuilder( Cluster.DefaultCch );

				while( true )
				{
					IntPtr key;
					NotifyPort.Filter returnedFilter;
					uint cch = ( uint ) buffer.Capacity;
					// A WaitTimeout result skips the body, so the loop simply polls again.
					int error = NotifyPort.GetNotify( notificationHandle, out key, out returnedFilter, buffer, ref cch, 5 * 1000 /* 5 seconds */ );

					if( error != Win32Error.WaitTimeout )
					{
						Trace.WriteLine( "NotificationPortThreadFunc: filter value " + returnedFilter );

						if( error == Win32Error.ErrorMoreData )
						{
							Trace.WriteLine( "NotificationPortThreadFunc: enlarge buffer to " + cch );
							// Example: with capacity 100 and cch 300 the new capacity is 301. With
							// capacity 100 and cch 150 it is 201.
							buffer.Capacity = 1 + Math.Max( 2 * buffer.Capacity, ( int ) cch );
						}
						else
						{
							Trace.WriteLine( "NotificationPortThreadFunc: buffer: " + buffer );

							// Any other failure code throws on the worker thread, which stops the
							// loop.
							Win32Guard.CheckSuccess( error );

							if( returnedFilter == NotifyPort.Filter.HandleClose )
							{
								// Marked invalid so the using block does not close a port the
								// cluster has already closed.
								notificationHandle.SetHandleAsInvalid();

								// This event is raised when the port has been closed (by the cluster).
								// It may or may not be passed on.
								if( ( _filter & NotifyPort.Filter.HandleClose ) != 0 )
								{
									OnNotifyEvent( new NotifyEventArgs( returnedFilter, buffer.ToString() ) );
								}

								break;
							}
							else if( returnedFilter == NotifyPort.Filter.ClusterReconnect )
							{
                                // The replacement thread owns the new handle. This thread's port
                                // is disposed when the break leaves the using block.
                                StartNewNotificationPortThread();

								// This event is raised when a handle is closed & reopened.
								// It may or may not be passed on.
								if( ( _filter & NotifyPort.Filter.ClusterReconnect ) != 0 )
								{
									OnNotifyEvent( new NotifyEventArgs( returnedFilter, buffer.ToString() ) );
								}

								break;
							}
							else
							{
								OnNotifyEvent( new NotifyEventArgs( returnedFilter, buffer.ToString() ) );
							}
						}
					}
				}
			}
		}
	}
}
