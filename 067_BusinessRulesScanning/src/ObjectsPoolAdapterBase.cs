using System;
using Enterprise.Common;
using Enterprise.Common.Patterns.ObjectsPooling;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Base of the adapters that take an object from the pool for each call and give it back
	/// afterwards.
	/// </summary>
	public abstract class ObjectsPoolAdapterBase<T>
	{
		private readonly IObjectsPool<T> _objectsPool;

		protected ObjectsPoolAdapterBase(IObjectsPool<T> objectsPool)
		{
			_objectsPool = Guard.GetNotNull(objectsPool, "objectsPool");
		}

		protected TResult ExecuteFunc<TResult>(Func<T, TResult> func)
		{
			// Waits for a free object as long as it takes.
			using (var pooledObject = _objectsPool.GetObject(TimeSpan.MaxValue))
			{
				return func(pooledObject.Value);
			}
		}

		protected void ExecuteAction(Action<T> action)
		{
			ExecuteFunc(adaptee =>
			{
				action(adaptee);
				return true;
			});
		}
	}
}
