/*
 * Hands out a resource under a Monitor lock. Aquire returns a session that enters the lock when it
 * is created and exits it on Dispose, so the resource is meant to be used between the two. Passing
 * an outerLocker lets several resources share one lock.
 */
namespace Enterprise.Common.Threading
{
	public class SynchronizedResource<T> : IGuardedResource<T> where T : class
	{
			private readonly T _resource;

			public SynchronizedResource(T resource) :
				this(resource, new object())
			{
			}
			private readonly object _locker = new object();

			public SynchronizedResource(T resource, object outerLocker)
			{
				_resource = Guard.GetNotNull(resource, "resource");
				_locker = Guard.GetNotNull(outerLocker, "outerLocker");
			}


			#region IGuardedResource<T> Members

			public IResourceSession<T> Aquire()
			{
				return new Session(this);
			}

			#endregion

			private sealed class Session : IResourceSession<T>
			{
				private readonly SynchronizedResource<T> _synchronizedResource;

				public Session(SynchronizedResource<T> synchronizedResource)
				{
					_synchronizedResource = synchronizedResource;
					// Monitor is reentrant, so the same thread can hold nested sessions. Dispose
					// must run on the thread that entered the lock, or Monitor.Exit throws
					// SynchronizationLockException.
					System.Threading.Monitor.Enter(_synchronizedResource._locker);
				}

				#region IResourceSession<T> Members

				public T Resource
				{
					get { return _synchronizedResource._resource; }
				}

				public void Dispose()
				{
					System.Threading.Monitor.Exit(_synchronizedResource._locker);
				}

				#endregion
			}
	}
}
