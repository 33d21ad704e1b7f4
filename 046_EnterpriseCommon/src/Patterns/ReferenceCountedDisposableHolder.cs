/*
 * Shares one disposable object among several users and disposes it when the last user lets go.
 * Each CountedReference is one counted handle onto a SharedReference that owns the object and its
 * count. The holder keeps a current handle, and GetReference hands out more handles to the same
 * object. UpdateReference swaps in a new object and drops the holder's handle on the old one. The
 * old object is disposed only after every handle taken on it before the swap is disposed too.
 */
using System;
using System.Threading;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Patterns
{
	public sealed class ReferenceCountedDisposableHolder<T> : IDisposable
		where T : class, IDisposable
	{
		#region Nested type: CountedReference

		private sealed class CountedReference : IDisposableReference<T>
		{
			#region Nested type: SharedReference

			private sealed class SharedReference
			{
				/// <summary>
				/// Starts at zero; the CountedReference constructor that creates this object raises
				/// it to one.
				/// </summary>
				private int _referenceCount;

				private readonly IComponentLogger _logger;

				public SharedReference (
					T objectToOwn,
					IComponentLogger logger)
				{
					OwnedObject = objectToOwn;
					_logger = logger;
				}

				public int AddRefference ()
				{
					int newCount = Interlocked.Increment (ref _referenceCount);
					return newCount;
				}

				public int Release ()
				{
					int newCount = Interlocked.Decrement (ref _referenceCount);
					// When the count drops to zero, the owned object is disposed; a null object is
					// skipped.
					if (newCount == 0 && OwnedObject != null)
					{
						_logger.Write(EventSeverity.Verbose, String.Format("disposing {0}", OwnedObject));

						// do not optimize this code, because VisiBroker does not destroy object propperly when not asigned.
						var oldReference = OwnedObject;
						// ReSharper disable PossibleNullReferenceException
						oldReference.Dispose ();
						// ReSharper restore PossibleNullReferenceException
					}
					return newCount;
				}

				public T OwnedObject { get; private set; }
			}

			#endregion

			/// <summary>
			/// Holds 0 or 1 and is flipped atomically, so each handle releases its share once even
			/// when Dispose is called concurrently.
			/// </summary>
			private int _isDisposed;

			private readonly SharedReference _sharedReference;

			public CountedReference (T objectToOwn, IComponentLogger logger)
			{
				_sharedReference = new SharedReference (objectToOwn, logger);
				_sharedReference.AddRefference ();
			}

			/// <summary>
			/// Shares the other handle's object and adds one to the count; for example, the
			/// holder's handle plus two GetReference handles make a count of 3.
			/// </summary>
			public CountedReference (CountedReference reference)
			{
				_sharedReference = reference._sharedReference;
				_sharedReference.AddRefference ();
			}

			#region IDisposableReference<T> Members

			public void Dispose ()
			{
				int result = Interlocked.Exchange (ref _isDisposed, 1);
				if (result == 0)
					_sharedReference.Release ();
			}

			public T Reference
			{
				// This getter does not check _isDisposed, so it still returns the object after
				// this handle is disposed.
				get { return _sharedReference.OwnedObject; }
			}

			#endregion
		}

		#endregion

		private readonly IComponentLogger _logger;
		private CountedReference _reference;
		private readonly object _sync = new object();

		public ReferenceCountedDisposableHolder (T objectToOwn, IComponentLogger logger)
		{
			// Only the logger is checked; objectToOwn may be null, in which case Release never
			// disposes anything.
			AdvancedGuard.CheckValuesNotNull(new { logger });

			_reference = new CountedReference (objectToOwn, logger);
			_logger = logger;
		}

		#region IDisposable Members

		/// <summary>
		/// Releases only the holder's own handle; handles from GetReference keep the object alive
		/// until they are disposed.
		/// </summary>
		public void Dispose ()
		{
			_reference.Dispose ();
		}

		#endregion

		public void UpdateReference (T objectToOwn)
		{
			// The new handle is built outside the lock; only the field swap is locked, so
			// GetReference never copies a half-updated reference.
			var _newReference = new CountedReference(objectToOwn, _logger);

			CountedReference oldReference;
			lock (_sync)
			{
				oldReference = _reference;
				_reference = _newReference;
			}

			if (oldReference != null)
			{
				// The old handle is released outside the lock, so disposing the old object never
				// runs while _sync is held.
				oldReference.Dispose ();
			}
		}

		public IDisposableReference<T> GetReference ()
		{
			IDisposableReference<T> result;
			lock (_sync)
			{
				// Copying under the lock raises the count on the current object before any
				// concurrent UpdateReference can release its handle on it.
				result = new CountedReference (_reference);
			}
			return result;
		}
	}
}
