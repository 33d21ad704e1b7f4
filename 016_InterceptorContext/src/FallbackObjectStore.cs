/*
 * Creates store objects that keep no data: writing only advances a tracked length and position,
 * and seeking moves that position within the written range. Each object from CreateObject is new,
 * ignores the size hint and type, and reports one shared Id. OpenObject and the other stream and
 * store operations throw NotImplementedException, so a caller can only create, write, seek, read
 * the Id and dispose.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.ObjectStore;
using System.Runtime.InteropServices;
using SystemComTypes = System.Runtime.InteropServices.ComTypes;

namespace InterceptorContext
{
	public sealed class FallbackObjectStore : IObjectStore
	{
		IStoreObject IObjectStore.CreateObject(int sizeHint, StoreObjectType type)
		{
			return new FallbackStoreObject();
		}

		IStoreObject IObjectStore.OpenObject(Guid objectId)
		{
			throw new NotImplementedException();
		}
	}

	public sealed class FallbackStoreObject : IStoreObject, IStream
	{
		/// <summary>
		/// The field is static, so every instance reports this same Id through IStoreObject.Id.
		/// </summary>
		public static Guid Id = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");
		/// <summary>
		/// Total of all write counts; the written bytes themselves are dropped.
		/// </summary>
		private long _length;
		/// <summary>
		/// Kept between 0 and _length by UpdateCurrentPosition.
		/// </summary>
		private long _currentPositon;

		public void Dispose()
		{
		}

		Guid IStoreObject.Id
		{
			get { return Id; }
		}

		long IStoreObject.Size
		{
			get { throw new System.NotImplementedException(); }
		}

		IStoreObject IStoreObject.Duplicate(StoreObjectType type)
		{
			throw new System.NotImplementedException();
		}

		void IStoreObject.MakePersistent()
		{
			throw new System.NotImplementedException();
		}

		void IStoreObject.MarkForDeletion()
		{
			throw new System.NotImplementedException();
		}

		void IStream.Read(byte[] buffer, uint count, out uint bytesRead)
		{
			throw new System.NotImplementedException();
		}

		void IStream.Write(byte[] buffer, uint count, IntPtr bytesWrittenPtr)
		{
			// The position must lie within the written range before the write. Example: at length
			// 10 and position 10, writing 4 bytes gives length 14 and position 14.
			Guard.ArgumentInRange(_currentPositon, "Current position is invalid", 0, _length);
			// Length grows before the move, so the new position passes the upper bound check in
			// UpdateCurrentPosition.
			_length += count;
			UpdateCurrentPosition(count, System.IO.SeekOrigin.Current);
			// A null pointer means the COM caller does not want the count; otherwise it is stored
			// as a 32-bit value.
			if (bytesWrittenPtr != IntPtr.Zero)
			{
				Marshal.WriteInt32(bytesWrittenPtr, (int) count);
			}
		}

		void IStream.Seek(long offset, uint origin, IntPtr newPositionPtr)
		{
			// The COM origin is cast straight to SeekOrigin; any value other than Begin, Current
			// or End makes UpdateCurrentPosition throw NotSupportedException.
			var newPosition = UpdateCurrentPosition(offset, (System.IO.SeekOrigin) (int) origin);
			if (newPositionPtr != IntPtr.Zero)
			{
				Marshal.WriteInt64(newPositionPtr, newPosition);
			}
		}

		void IStream.SetSize(long value)
		{
			throw new System.NotImplementedException();
		}

		void IStream.CopyTo(IStream stream, long count, IntPtr bytesReadPtr, IntPtr bytesWrittenPtr)
		{
			throw new System.NotImplementedException();
		}

		void IStream.Commit(StorageCommitConditions commitFlags)
		{
			throw new System.NotImplementedException();
		}

		void IStream.Revert()
		{
			throw new System.NotImplementedException();
		}
		
		void IStream.LockRegion(long offset, long count, uint lockType)
		{
			throw new System.NotImplementedException();
		}

		void IStream.UnlockRegion(long offset, long count, uint lockType)
		{
			throw new System.NotImplementedException();
		}

		void IStream.Stat(out SystemComTypes.STATSTG statstg, StorageStatisticalDataFlag statFlag)
		{
			throw new NotImplementedException();
		}

		void IStream.Clone(out IStream stream)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Write and Seek both use this to compute the target, check that it lies between 0 and
		/// _length, then store and return it. Example: at length 20 and position 5, offset 3 from
		/// Current gives 8. Offset 25 from Begin fails the check before anything is stored.
		/// </summary>
		private long UpdateCurrentPosition(long offset, System.IO.SeekOrigin origin)
		{
			long newPosition;
			switch (origin)
			{
				case System.IO.SeekOrigin.Begin:
					newPosition = offset;
					break;
				case System.IO.SeekOrigin.End:
					newPosition = _length - offset;
					break;
				case System.IO.SeekOrigin.Current:
					newPosition = _currentPositon + offset;
					break;
				default:
					throw new NotSupportedException("Value " + origin + " of SeekOrigin is not supported.");
			}
			Guard.CheckTrue(newPosition >= 0 && newPosition <= _length, "offset");
			_currentPositon = newPosition;
			return newPosition;
		}
	}
}
