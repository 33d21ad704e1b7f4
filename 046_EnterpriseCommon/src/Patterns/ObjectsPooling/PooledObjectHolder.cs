/*
 * Disposable loan handle. Value can be read until the holder is disposed. The first Dispose passes
 * the object to the returner callback, and any later call does nothing.
 */
using System;

namespace Enterprise.Common.Patterns.ObjectsPooling
{
	public sealed class PooledObjectHolder<TPooledObject> : IDisposable
	{
		private readonly TPooledObject _value;
		private readonly Action<TPooledObject> _pooledObjectReturner;
		private bool _isDisposed;

		public PooledObjectHolder(TPooledObject value, Action<TPooledObject> pooledObjectReturner)
		{
            AdvancedGuard.CheckValuesNotNull(new { value, pooledObjectReturner });

			_value = value;
			_pooledObjectReturner = pooledObjectReturner;
		}

		public TPooledObject Value
		{
			get
			{
				Guard.CheckDisposed(_isDisposed, this);
				return _value;
			}
		}

		public void Dispose()
		{
			if (_isDisposed)
				return;

			// Value is read before the flag is set, so its disposed check still passes. If the
			// returner throws, the holder stays undisposed.
			_pooledObjectReturner(Value);
			_isDisposed = true;
		}
	}
}
