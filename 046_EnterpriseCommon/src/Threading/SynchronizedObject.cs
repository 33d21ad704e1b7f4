/*
 * Serializes access to one object by locking on that object itself. Cast wraps the same instance
 * under another type, so every view shares one monitor. Any other code that locks the instance
 * contends with these calls too.
 */
using System;
using Enterprise.Common.Threading.SynchronizedCollections;

namespace Enterprise.Common.Threading
{
	public class SynchronizedObject<T> where T : class
	{
		private readonly T _instance;
		private Object SyncRoot
		{
			get { return _instance; }
		}

		public SynchronizedObject(T instance)
		{
			_instance = Guard.GetNotNull(instance, "instance");
		}

		public void ExecuteSynchronizedAction(Action<T> action)
		{
			ExecuteSynchronizedFunc(instance =>
			                        	{
			                        		action(instance);
			                        		// The dummy result lets actions reuse the single
			                        		// locked path in ExecuteSynchronizedFunc.
			                        		return 0;
			                        	});
		}

		public TResult ExecuteSynchronizedFunc<TResult>(Func<T, TResult> func)
		{
			lock (SyncRoot)
			{
				return func(_instance);
			}
		}

		public SynchronizedObject<TResult> Cast<TResult>() where TResult : class
		{
			// Throws InvalidCastException if the instance is not a TResult.
			return new SynchronizedObject<TResult>((TResult) (Object) _instance);
		}
	}
}
