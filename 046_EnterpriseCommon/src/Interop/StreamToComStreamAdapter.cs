using System;
using System.IO;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This is wrapper around the .Net stream instances which allow them to be used in place
	/// of IStream(COM) object instances.
	/// </summary>
	public class StreamToComStreamAdapter : IStream
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="StreamToComStreamAdapter"/> class.
        /// </summary>
        /// <param name="stream">The <see cref="Stream"/> being adapted.</param>
        public StreamToComStreamAdapter(Stream stream)
        {
            // A null stream is reported as a COMException carrying an HRESULT, the same as for
            // other COM callers.
            ComGuard.CheckNotNull(stream, "stream");
            _stream = stream;
        }

        /// <summary>
        /// Reads a specified number of bytes from the stream object into memory
        /// starting at the current seek pointer.
        /// </summary>
        /// <param name="buffer">When this method returns, this parameter contains the
        /// specified byte array with values between 'index' and ('index' + 'count' - 1)
        /// replaced by the bytes read from the current source.</param>
        /// <param name="count">The desired number of bytes to read from the current source.</param>
        /// <param name="bytesRead">When this method returns, this parameter contains the actual
        /// number of bytes read from the current source. This can be zero if the number of
        /// bytes requested is zero or if the end of the stream is reached.</param>
        /// <remarks>
        /// Read operates not quite as described in OLE help.
        /// The buffer is allocated by the caller, not the called. As a result, the caller must know how
        /// many bytes to request. The caller may obtain this information from one of three sources:
        /// a) be part of a contract for known output data,
        /// b) supplied via another method, or
        /// c) determined by a separate call to IStream::Stat; the cbSize field of the STAT_SIZE
        /// structure returned from that method contains how many bytes are consumed by the output data.
        /// 
        /// If requested more bytes than are available, the buffer is still overrun OK (filled with zeros)
        /// and the actual length of the data filled in is returned in the count. If you request zero
        /// bytes, the method returns S_OK if you are in the middle of the stream, S_FALSE if you are
        /// beyond the end of the stream.
        /// </remarks>
        void IStream.Read(byte[] buffer, uint count, out uint bytesRead)
        {
            int countToRead = Math.Min((int) count, Int32.MaxValue);
            // The read always starts at index 0 of buffer. It can return fewer bytes than count,
            // and returns 0 at the end of the stream.
            bytesRead = (uint) _stream.Read(buffer, 0, countToRead);
        }

        /// <summary>
        /// Writes 'count' of bytes from the specified buffer into the current stream.
        /// </summary>
        /// <param name="buffer">The data to be written into the stream.</param>
        /// <param name="count">The length of the data to be written.</param>
        /// <param name="bytesWrittenPtr">When this method returns, this parameter contains the actual
        /// number of bytes written</param>
        /// <remarks>
        /// Write tries to write as many bytes as you request. The amount actually written is the return value.
        /// 
        /// Theoretically, it's possible that a nonzero return here, without an error code, is less than the amount of
        /// bytes requested. In practice the return value will have a value equal to that of the requested amount of
        /// bytes or S_FALSE if the amount can't be achieved.
        /// 
        /// A return of S_FALSE implies that the caller reached the physical end of the stream (if this stream
        /// instance supports a physical end), and a return of E_PENDING means that only a partial result was retrieved
        /// before the caller reached the end of the stream (used by stream objects that represent a virtual end, such
        /// as asynchronous data streams that are not yet fully populated).
        /// 
        /// This method is described as returning a count of bytes actually written, but if a failure occurs, it might
        /// not return any such count. In this case, the caller has no way of knowing if the stream was modified or not.
        /// 
        /// If the current seek pointer is past the end of the stream when writing begins, the stream is enlarged to
        /// accommodate the new data and the intervening data is zero initialized.
        /// 
        /// The Win32 OLE implement (as of NT 3.51 Workstation) grows the underlying storage regardless of whether the
        /// destination memory is accessible or not, so it is possible to grow a stream with an invalid bytesWritten
        /// buffer.
        /// </remarks>
        void IStream.Write(byte[] buffer, uint count, IntPtr bytesWrittenPtr)
        {
            int countToRead = Math.Min((int) count, Int32.MaxValue);
            // The data is always taken from index 0 of buffer.
            _stream.Write(buffer, 0, countToRead);
            if(bytesWrittenPtr != IntPtr.Zero)
            {
                // Stream.Write reports no partial count, so the full count is returned. A null
                // pointer means the caller does not want the count.
                Marshal.WriteInt32(bytesWrittenPtr, countToRead);
            }
        }

        /// <summary>
        /// Changes the seek pointer to a new location. The new location is relative to either
        /// the beginning of the stream, the end of the stream, or the current seek pointer.
        /// </summary>
        /// <param name="offset">The displacement to be added to the location indicated by the 
        /// origin parameter. If the origin parameter is Begin, this displacement is the seek
        /// offset into the stream (and therefore normally should be nonnegative). If the
        /// origin parameter is Current, the displacement is relative to the current seek 
        /// pointer position(and can be positive or negative). If origin is End, the
        /// displacement is usually negative offset to the origin when origin is End.</param>
        /// <param name="origin">The origin for the displacement. Specify Begin for the beginning 
        /// of the stream, Current for the current seek pointer position, or End for the end of 
        /// the stream.</param>
        /// <param name="newPositionPtr">When this method returns, this parameter contains
        /// the new seek pointer position.</param>
        /// <remarks>Seek changes the seek pointer to a new location relative to either the beginning of the stream,
        /// the end of the stream, or the current seek pointer. It is an error to specify a value for 
        /// dwOrigin that places the seek pointer before the beginning of the stream.
        /// 
        /// If the caller specifies a TargetPosition that is beyond the current length of the actual stream data, a call
        /// to IStream.SetSize sets the stream to this size, and then resets the seek pointer.
        /// This behavior (which may vary from stream to stream) differs from the behavior of IStream.Write, which
        /// extends the stream when written to an area of the stream that does not yet exist.
        /// 
        /// You can find the new seek position by specifying STREAM_SEEK_CUR as the offset and dlibMove set to zero.
        /// 
        /// You can also adjust the seek pointer back to the start of the stream by specifying STREAM_SEEK_SET as the
        /// offset with dlibMove set to the absolute offset from 0 (the beginning of the stream). The value of the new
        /// seek pointer will then be set to the absolute value of dlibMove.
        /// 
        /// To determine the length of a stream, seek back from STREAM_SEEK_END to get the offset of the end of the
        /// stream with respect to the beginning of the stream. To determine your offset into the stream from the
        /// beginning, find the current seek pointer by specifying STREAM_SEEK_CUR as the offset with dlibMove set to
        /// zero.
        /// 
        /// If the underlying source is Win32 HANDLE, STREAM_SEEK_SET specifies FILE_BEGIN (also 0) in the
        /// underlying SetFilePointer implementation. STREAM_SEEK_CUR specifies FILE_CURRENT, and STREAM_SEEK_END
        /// specifies FILE_END.
        /// 
        /// Seeking back from the current position requires the value of dlibMove to be negative. This is supported but
        /// some implementations may report this as an error, leaving the seek pointer unmoved.
        /// 
        /// The Win32 OLE implement (as of NT 3.51 Workstation) will probably fail with dlibMove bytesWritten
        /// invalid pointers. This technique was a way of finding out the length of a stream or an odd way of chewing up
        /// some random memory, but has never been guaranteed. In Win32 OLE, using an invalid pointer will
        /// result in the message being keyed by a Win32-style Access Violation exception:EXCEPTION_ACCESS_VIOLATION
        /// </remarks>
        void IStream.Seek(long offset, uint origin, IntPtr newPositionPtr)
        {
            if(!_stream.CanSeek)
            {
                // COM interop reports NotImplementedException as E_NOTIMPL.
                throw new NotImplementedException();
            }
            else
            {
                // COM origins 0, 1 and 2 map to Begin, Current and End.
                SeekOrigin seekOrigin = (SeekOrigin)origin;
                long newPosition = _stream.Seek(offset, seekOrigin);
                // COM allows a null pointer when the caller does not need the new position.
                if(newPositionPtr != IntPtr.Zero)
                {
                    Marshal.WriteInt64(newPositionPtr, newPosition);
                }
            }
        }

        /// <summary>
        /// Copies a specified number of bytes from the current seek pointer in the
        /// stream to the current seek pointer in another stream.
        /// </summary>
        /// <param name="stream">A reference to the destination stream.</param>
        /// <param name="count">The number of bytes to copy from the source stream</param>
        /// <param name="bytesReadPtr">On successful return, contains the actual number of bytes read</param>
        /// <param name="bytesWrittenPtr">On successful return, contains the actual number of bytes
        /// written to the destination stream.</param>
        /// <remarks>
        /// CopyTo is an optimization of a pattern of ISequentialStream::Read/ISequentialStream::Write that otherwise
        /// may involve copying of data into and out of the process twice (from an OS or lower process into a memory
        /// buffer of the caller, and then back into another OS or lower process).
        /// 
        /// If the value of cb is larger than the amount of data remaining in the stream, the number of bytes available
        /// is copied. The actual number of bytes copied from the source can be less than the number of bytes 
        /// requested if an error occurs while the data is being read from or written to the streams. Any error is
        /// returned to the user (this method is a cover function for ISequentialStream::Read andISequentialStream
        /// ::Write, through which such errors can be reported). The number of bytes read from the source and the
        /// number written to the destination are indicated in the output parameters.
        /// 
        /// If CopyTo returns S_FALSE, then either the source stream read less bytesWritten than
        /// requested (if  pcbRead is bytesWritten than cb) or IStream::Write wrote less bytesWritten than
        /// indicated by pcbRead.
        /// </remarks>
        void IStream.CopyTo(IStream stream, long count, IntPtr bytesReadPtr, IntPtr bytesWrittenPtr)
        {
            AdvancedGuard.CheckValuesNotNull(new { stream });

            // The loop runs until a read returns 0 or count bytes have been read. Each pass asks
            // for at most one buffer of bytes, so the buffer need not hold the whole count.
            var buffer = new byte[Math.Min(count, 4096)];
            int bytesRead;
            long remaining = count;

            long totalBytesRead = 0;
            long totalBytesWritten = 0;

            do
            {
                bytesRead = _stream.Read(buffer, 0, (int)Math.Min(remaining, buffer.Length));
                remaining -= bytesRead;
                if (bytesReadPtr != IntPtr.Zero)
                {
                    // The value stored is the running total, not this pass's count.
                    totalBytesRead += bytesRead;
                    Marshal.WriteInt64(bytesReadPtr, totalBytesRead);
                }

                if (bytesWrittenPtr != IntPtr.Zero)
                {
                    // The destination writes only a 32-bit count into this 8-byte block. Zeroing
                    // it first makes the following ReadInt64 return just that count; a count of
                    // 4096 fills the low 4 bytes and leaves the high 4 at zero.
                    Marshal.WriteInt64(bytesWrittenPtr, 0);
                }

                // When the source is exhausted bytesRead is 0, so the destination receives an empty write.
                stream.Write(buffer, (uint)bytesRead, bytesWrittenPtr);
                if (bytesWrittenPtr != IntPtr.Zero)
                {
                    // The destination's count for this pass is added, and the block is overwritten
                    // with the running total.
                    totalBytesWritten += Marshal.ReadInt64(bytesWrittenPtr);
                    Marshal.WriteInt64(bytesWrittenPtr, totalBytesWritten);
                }
            } while (bytesRead > 0 && remaining > 0);
        }

        /// <summary>
        /// Changes the size of the stream object.
        /// </summary>
        /// <param name="value">The new size of the stream as a number of bytes.</param>
        void IStream.SetSize(long value)
        {
            // SetLength throws NotSupportedException for streams that cannot seek or write.
            _stream.SetLength(value);
        }

        /// <summary>
        /// Counterpart of the IStream.Commit.
        /// </summary>
        /// <param name="commitFlags">Specifies how to commit changes for the stream object</param>
        /// <remarks>
        /// Commit does not necessarily write data to disk, Commit can flush data only as far as the operating system's
        /// memory caches, requiring a later additional operating system call to flush to disk. The Win32 OLE
        /// technology (as of NT 3.51 Workstation) simply corresponds to FlushFileBuffers for IStream flushes,
        /// allowing the normal Win32 mechanism to create its own flushing mechanism.
        /// 
        /// Grfcommitflags is ignored by most stream objects. This method is meaningful only in transacted streams
        /// </remarks>
        void IStream.Commit(StorageCommitConditions commitFlags)
        {
            // Callers over COM receive E_NOTIMPL.
            throw new NotImplementedException();
        }

        /// <summary>
        /// This method is always an error since read/write IStream objects never
        /// implement lock-checkpoint safety.
        /// </summary>
        void IStream.Revert()
        {
            // Callers over COM receive E_NOTIMPL.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Restricts access to a specified range of bytes in the stream.
        /// Supporting this functionality is optional since some file systems
        /// do not provide this functionality.
        /// </summary>
        /// <param name="offset">The byte offset for the beginning of the range.</param>
        /// <param name="count">The length of the range, in bytes, to restrict.</param>
        /// <param name="lockType">The requested restrictions on accessing the range.</param>
        void IStream.LockRegion(long offset, long count, uint lockType)
        {
            // Callers over COM receive E_NOTIMPL.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Remove the access restriction on a range of bytes previously
        /// restricted with IStream.LockRegion.
        /// </summary>
        /// <param name="offset">The byte offset for the beginning of the range.</param>
        /// <param name="count">The length, in bytes, of the range to restrict.</param>
        /// <param name="lockType">The requested restrictions on accessing the range</param>
        void IStream.UnlockRegion(long offset, long count, uint lockType)
        {
            // Callers over COM receive E_NOTIMPL.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Retrieves the statistics buffer of the stream.
        /// </summary>
        /// <param name="statstg">When this method returns, contains a STATSTG structure
        /// that describes this stream object.</param>
        /// <param name="statFlag">Specifies that this method does not return some of the
        /// statistics for the stream, thus saving a memory allocation operation.</param>
        void IStream.Stat(out ComTypes.STATSTG statstg, StorageStatisticalDataFlag statFlag)
        {
            // Stream.Length throws NotSupportedException on streams without a length. The name is
            // never filled in, whatever statFlag says.
            statstg = new ComTypes.STATSTG()
            {
                cbSize = _stream.Length,
                clsid = _stream.GetType().GUID
            };
            // grfMode is 0 for read-only, 1 | 2 = 3 for read-write and 1 for write-only. A stream
            // that is neither readable nor writable keeps 0, which reads as read-only.
            // ComStreamToStreamAdapter reads 3 as both readable and writable.
            if(_stream.CanRead && !_stream.CanWrite)
            {
                statstg.grfMode = StgmRead;
            }
            if(_stream.CanRead && _stream.CanWrite)
            {
                statstg.grfMode = StgmWrite | StgmReadWrite;
            }
            if(!_stream.CanRead && _stream.CanWrite)
            {
                statstg.grfMode = StgmWrite;
            }
        }

        /// <summary>
        /// Create a new stream object with its own separate seek pointer on the same
        /// underlying stream.
        /// </summary>
        /// <param name="stream">When this method returns, contains the new stream object.</param>
        void IStream.Clone(out IStream stream)
        {
            // Callers over COM receive E_NOTIMPL.
            throw new NotImplementedException();
        }

		/// <summary>
		/// STGM_READ access mode.
		/// </summary>
		private const int StgmRead = 0;

		/// <summary>
		/// STGM_WRITE access mode flag.
		/// </summary>
		private const int StgmWrite = 1;

		/// <summary>
		/// STGM_READWRITE access mode flag.
		/// </summary>
		private const int StgmReadWrite = 2;

		/// <summary>
		/// The underlying <see cref="Stream"/> being adapted to <see cref="IStream"/>
		/// </summary>
        private readonly Stream _stream;
    }
}
