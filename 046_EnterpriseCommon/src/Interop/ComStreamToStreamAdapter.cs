using System;
using System.IO;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// Converts a COM stream into .NET stream.
	/// </summary>
	public class ComStreamToStreamAdapter : Stream
	{
		/// <summary>
		/// Create COM stream object.
		/// </summary>
		/// <param name="comStream">COM <see cref="IStream"/> object.</param>
		/// <exception cref="AdvancedNullReferenceException">Thrown when comStream argument is null</exception>
		public ComStreamToStreamAdapter(IStream comStream) : this(comStream, true)
		{ }

		/// <summary>
		/// This operation creates COM stream object.
		/// </summary>
		/// <param name="comStream">COM <see cref="IStream"/> object.</param>
		/// <param name="owning">
		/// true if <paramref name="comStream"/> should take ownership of the 
		/// <paramref name="comStream"/> object; otherwise, false.
		/// </param>
		private ComStreamToStreamAdapter(IStream comStream, bool owning)
		{
			AdvancedGuard.CheckValuesNotNull(new { comStream });

			// Ownership decides whether Dispose commits and releases the COM object. The public
			// constructor always owns it; CreateNotOwningAdapter never does.
			_ownsComStream = owning;
			_comStream = comStream;
		}

		/// <summary>
		/// Creates a ComStreamToStreamAdapter without taking ownership
		/// </summary>
		/// <param name="comStream">The <see cref="IStream"/> which ownership
		/// should not be taken</param>
		public static Stream CreateNotOwningAdapter(IStream comStream)
		{
			// The caller keeps ownership. Disposing this adapter neither commits nor releases the
			// COM stream.
			return new ComStreamToStreamAdapter(comStream, false);
		}

		/// <summary>
		/// Flushes the <see cref="Stream"/>.
		/// </summary>
		public override void Flush()
		{
			// Commit is sent only after at least one Write has succeeded, so a stream that was
			// only read is never asked to commit. The flag is never cleared, so every later Flush
			// commits again.
			if(!_wereWritesToComStream)
				return;

			_comStream.Commit(StorageCommitConditions.Default);
		}

		/// <summary>
		/// Seeks to a specified position in the stream.
		/// </summary>
		/// <param name="offset">New position relative to origin.</param>
		/// <param name="origin">Origin for seek operation. Can be Begin - beginning of stream,
		/// Current - current position of stream or End - end of stream.</param>
		/// <returns>New position in stream.</returns>
		public override long Seek(long offset, SeekOrigin origin)
		{
			using(var newPositionPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
			{
				// Begin, Current and End are cast straight to STREAM_SEEK_SET, STREAM_SEEK_CUR and
				// STREAM_SEEK_END, which are 0, 1 and 2.
				_comStream.Seek(offset, (uint) origin, newPositionPtr.DangerousGetHandle());
				var newPosition = Marshal.ReadInt64(newPositionPtr.DangerousGetHandle());
				return newPosition;
			}
		}

		/// <summary>
		/// Sets new stream length.
		/// </summary>
		/// <param name="value">New stream length.</param>
		public override void SetLength(long value)
		{
			_comStream.SetSize(value);
		}

		/// <summary>
		/// Reads data in the COM stream.
		/// </summary>
		/// <param name="buffer">Buffer to write data into.</param>
		/// <param name="offset">Position relative to the beginning of buffer to write data into.</param>
		/// <param name="count">Maximum amount of bytes to read.</param>
		/// <returns>Actually read amount of bytes.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// IStream.Read has no buffer offset. When offset is 0 the read goes straight into the
			// caller's buffer. Otherwise it goes into a temporary array of count bytes, which is
			// then copied in at offset; for example, offset 10 and count 100 fill buffer[10] to
			// buffer[109].
			var localBuffer = offset == 0 ? buffer : new byte[count];

			uint bytesRead;
			_comStream.Read(localBuffer, (uint) count, out bytesRead);

			if(offset != 0)
				localBuffer.CopyTo(buffer, offset);

			// This can be less than count, and it is 0 at the end of the stream.
			return (int) bytesRead;
		}

		/// <summary>
		/// Writes data to the COM stream.
		/// </summary>
		/// <param name="buffer">Data to be written into COM stream.</param>
		/// <param name="offset">Position relative to the beginning of <paramref name="buffer"/>.</param>
		/// <param name="count">Amount of bytes to write into COM stream.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if(offset < 0)
				throw new ArgumentOutOfRangeException("offset");

			if(count < 0)
				throw new ArgumentOutOfRangeException("count");

			// newLength is the number of bytes from offset to the end of buffer; a 50-byte buffer
			// with offset 20 gives 30. It is negative when offset lies past the end.
			var newLength = buffer.Length - offset;
			if(newLength < 0)
				throw new ArgumentOutOfRangeException();

			var localBuffer = buffer;

			// IStream.Write takes no offset, so when offset is not 0 the tail of the buffer is
			// copied into a new array that starts at index 0.
			if(offset != 0)
			{
				localBuffer = new byte[newLength];
				Array.Copy(buffer, offset, localBuffer, 0, newLength);
			}

			// The native Write reports its count as a 32-bit value in this 4-byte block.
			using(var bytesWritten = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(int))))
			{
				_comStream.Write(localBuffer, (uint) count, bytesWritten.DangerousGetHandle());
				var bytesWrittenValue = Marshal.ReadInt32(bytesWritten.DangerousGetHandle());

				// Any short write is treated as a failure. The IOException leaves
				// _wereWritesToComStream as it was.
				if(count != bytesWrittenValue)
					throw new IOException();
			}

			// Set only after a complete write, so the next Flush will commit.
			_wereWritesToComStream = true;
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		/// <remarks>
		/// The method determines it by calling the COM stream and requesting it's STATSTG structure.
		/// Given the name of the property the call may look expensive but it is not so, because the COM
		/// Stream object is local object, that stores the stream/file's statistics object.
		/// </remarks>
		/// <returns>true if the stream supports reading; otherwise, false.</returns>
		public override bool CanRead
		{
			get
			{
				ComTypes.STATSTG statstg;
				// NoName asks Stat not to fill in the stream name, which avoids allocating it.
				_comStream.Stat(out statstg, StorageStatisticalDataFlag.NoName);

				// The stream counts as not readable only when the STGM_WRITE bit is set and the
				// STGM_READWRITE bit is not. STGM_READ is 0, so grfMode 0 is readable, 1 is not,
				// and 2 or 3 are.
				var hasAccessRights = !((statstg.grfMode & StgmWrite) == StgmWrite &&
				                        (statstg.grfMode & StgmReadWrite) != StgmReadWrite);

				return hasAccessRights;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		/// <remarks>
		/// Always returns true.
		/// </remarks>
		/// <returns>true if the stream supports seeking; otherwise, false.</returns>
		public override bool CanSeek
		{
			// This always reports true, whatever the wrapped stream supports.
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		/// <remarks>
		/// The method determines it by calling the COM stream and requesting it's STATSTG structure.
		/// Given the name of the property the call may look expensive but it is not so, because the COM
		/// Stream object is local object, that stores the stream/file's statistics object.
		/// </remarks>
		/// <returns>true if the stream supports writing; otherwise, false.</returns>
		public override bool CanWrite
		{
			get
			{
				ComTypes.STATSTG statstg;
				_comStream.Stat(out statstg, StorageStatisticalDataFlag.NoName);

				// The stream is writable if either access bit is set. Mode 0 (STGM_READ) gives
				// false, and 1, 2 or 3 give true.
				var hasAccessRights = (statstg.grfMode & StgmWrite) == StgmWrite ||
				                      (statstg.grfMode & StgmReadWrite) == StgmReadWrite;

				return hasAccessRights;
			}
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		/// <remarks>The method determines it by calling the COM stream and requesting it's STATSTG structure.
		/// Given the name of the property the call may look expensive but it is not so, because the COM
		/// Stream object is local object, that stores the stream/file's statistics object.
		/// </remarks>
		/// <value>Size of COM stream.</value>
		public override long Length
		{
			get
			{
				ComTypes.STATSTG statstg;
				_comStream.Stat(out statstg, StorageStatisticalDataFlag.NoName);

				return statstg.cbSize;
			}
		}

		/// <summary>
		/// Gets or sets the current seek pointer.
		/// </summary>
		/// <remarks>
		/// Get accessor asks from the IStream object to seek zero bytes relative to it's current position
		/// and then return the new position.
		/// Set accessor asks from the IStream object to seek relative to the beginning of the stream.
		/// </remarks>
		/// <value>The current position.</value>
		public override long Position
		{
			get
			{
				using(var newPositionPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
				{
					// Seeking 0 bytes from the current position returns the position without
					// moving it.
					_comStream.Seek(0, (uint) SeekOrigin.Current, newPositionPtr.DangerousGetHandle());
					var position = Marshal.ReadInt64(newPositionPtr.DangerousGetHandle());
					return position;
				}
			}
			// The setter passes a null pointer, so the native Seek returns no new position.
			set { _comStream.Seek(value, (uint) SeekOrigin.Begin, IntPtr.Zero); }
		}

		/// <summary>
		/// Releases COM IStream object if any.
		/// </summary>
		/// <param name="disposing">true if called Dispose explicitly rather than in finalizer context.</param>
		protected override void Dispose(bool disposing)
		{
			// Only an owning adapter that is disposed explicitly touches the COM object, and only
			// once, because _comStream is set to null afterwards. The finalizer path leaves the
			// COM object alone.
			if(disposing && _ownsComStream && _comStream != null)
			{
				// Commit runs while the COM reference is still held. After release there is
				// nothing left to commit through.
				Flush();
				// With _comStream null, any later call on this adapter throws
				// NullReferenceException.
				Marshal.ReleaseComObject(_comStream);
				_comStream = null;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// STGM_WRITE access mode flag.
		/// </summary>
		private const int StgmWrite = 1;

		/// <summary>
		/// STGM_READWRITE access mode flag.
		/// </summary>
		private const int StgmReadWrite = 2;

		/// <summary>
		/// IStream object
		/// </summary>
		private IStream _comStream;

		/// <summary>
		/// Has writes at all
		/// </summary>
		private bool _wereWritesToComStream;

		/// <summary>
		/// Determines whether the COM stream will be disposed when this instance is disposed
		/// </summary>
		private readonly bool _ownsComStream;
	}
}
