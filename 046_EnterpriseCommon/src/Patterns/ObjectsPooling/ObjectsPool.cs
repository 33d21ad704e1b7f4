/*
 * Thread-shared pool that lends out at most maximumObjectsCount objects at once. A semaphore
 * counts the loans: GetObject acquires one unit, reuses an idle object from the stack or creates a
 * new one, and wraps it in a holder. Disposing the holder pushes the object back and releases that
 * unit. Dispose waits for all units, meaning every loaned object is back, and then disposes the
 * idle objects that implement IDisposable.
 */
using System;
using System.Linq;
using Enterprise.Common.Threading;
using Enterprise.Common.Threading.SynchronizedCollections;

namespace Enterprise.Common.Patterns.ObjectsPooling
{
	[Concurrent]
	public sealed class ObjectsPool<TPooledObject> : IObjectsPool<TPooledObject>, IDisposable
	{
		private readonly Func<TPooledObject> _createPooledObject;
		/// <summary>
		/// Idle objects waiting for reuse; the most recently returned one is handed out first.
		/// </summary>
		private readonly SynchronizedStack<TPooledObject> _createdObjects = new SynchronizedStack<TPooledObject>();
		private readonly IAdvancedSemaphore _objectsSemaphore;
		private readonly int _maximumObjectsCount;

		private bool _isDisposed;

		public ObjectsPool(int maximumObjectsCount, Func<TPooledObject> createPooledObject)
		{
			AdvancedGuard.CheckValuesNotNull(new { createPooledObject });

			_createPooledObject = createPooledObject;
			_objectsSemaphore = new AdvancedSemaphore(maximumObjectsCount);
			_maximumObjectsCount = maximumObjectsCount;
		}

		#region IObjectsPool<TPooledObject> Members
		public PooledObjectHolder<TPooledObject> GetObject(TimeSpan timeOut)
		{
			Guard.CheckDisposed(_isDisposed, this);

			// If creating or wrapping the object throws, this token is disposed in the catch so
			// the unit is not lost.
			var semaphoreToken = _objectsSemaphore.Acquire(1, timeOut);
			try
			{
				TPooledObject resultObject;
				if (!_createdObjects.TryPop(out resultObject))
					resultObject = _createPooledObject();
				
				// The holder captures this call's token, so returning the object gives back
				// exactly the unit taken here.
				return new PooledObjectHolder<TPooledObject>(resultObject, returnedObject => ReturnObjectToPool(returnedObject, semaphoreToken));
			}
			catch (Exception)
			{
				semaphoreToken.Dispose();
				throw;
			}
		}
		#endregion

		public void Dispose()
		{
			if (_isDisposed)
				return;

			_isDisposed = true;

			WaitAllObjectsReturning();
			DisposeObjects();
		}

		private void WaitAllObjectsReturning()
		{
			// Acquires all maximumObjectsCount units with no time limit, which waits until every
			// outstanding holder is disposed. These units are never released, so the pool stays
			// exhausted afterwards.
			_objectsSemaphore.Acquire(_maximumObjectsCount, TimeSpan.MaxValue);
		}

		private void DisposeObjects()
		{
			foreach (var disposableObject in _createdObjects.OfType<IDisposable>())
			{
				disposableObject.Dispose();
			}
		}

		private void ReturnObjectToPool(TPooledObject returnedObject, IDisposable semaphoreToken)
		{
			// The object is pushed before the unit is released, so whoever gets that unit next
			// finds the object on the stack.
			_createdObjects.Push(returnedObject);
			semaphoreToken.Dispose();
		}
	}
}
