using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// Extension methods which simplify the usage of <see cref="IStream"/>.
	/// </summary>
	public static class ComStreamExtension
	{
		/// <summary>
		/// This method simplify invocation of the IStream.Write method
		/// </summary>
		/// <param name="stream">The stream to be written.</param>
		/// <param name="buffer">The data to be written.</param>
		/// <param name="count">The length of data to be written.</param>
		/// <param name="bytesWritten">The number of bytes written.</param>
		public static void Write(this IStream stream, byte[] buffer, uint count, out uint bytesWritten)
		{
			Guard.CheckNotNull(stream, "stream");

			// The native stream writes its count into caller memory, so a CoTaskMem block the size
			// of an Int32 is passed in. The using frees the block even when Write throws.
			using(var bytesWrittenPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(int))))
			{
				stream.Write(buffer, count, bytesWrittenPtr.DangerousGetHandle());
				// The count can only be read after Write has returned, and it must be read before
				// the block is freed at the end of the using.
				bytesWritten = (uint) Marshal.ReadInt32(bytesWrittenPtr.DangerousGetHandle()); 
			}
		}

		/// <summary>
		/// This method simplify invocation of the IStream.Seek method
		/// </summary>
		/// <param name="stream">The stream to be written.</param>
		/// <param name="offset">New position relative to origin.</param>
		/// <param name="origin">The origin from which the offset is measured.</param>
		public static long Seek(this IStream stream, long offset, SeekOrigin origin)
		{
			Guard.CheckNotNull(stream, "stream");

			long newPosition;
			// The SeekOrigin value is cast straight to the COM origin. Begin, Current and End are
			// 0, 1 and 2, the same as STREAM_SEEK_SET, STREAM_SEEK_CUR and STREAM_SEEK_END.
			Seek(stream, offset, (uint) origin, out newPosition);
			return newPosition;
		}

		/// <summary>
		/// This method simplify invocation of the IStream.Seek method
		/// </summary>
		/// <param name="stream">The stream to be written.</param>
		/// <param name="offset">New position relative to origin.</param>
		/// <param name="origin">The origin from which the offset is measured.</param>
		/// <param name="newPosition">New position in the stream.</param>
		public static void Seek(this IStream stream, long offset, uint origin, out long newPosition)
		{
			Guard.CheckNotNull(stream, "stream");

			// The native Seek writes a 64-bit position, so this block is 8 bytes.
			using(var newPositionPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
			{
				stream.Seek(offset, origin, newPositionPtr.DangerousGetHandle());
				newPosition = Marshal.ReadInt64(newPositionPtr.DangerousGetHandle());
			}
		}

		/// <summary>
		/// This method simplify invocation of the IStream.CopyTo method
		/// </summary>
		/// <param name="streamSource">The stream which should be written/</param>
		/// <param name="streamDestination">The destination stream.</param>
		/// <param name="count">The number of bytes to write.</param>
		/// <param name="bytesRead">The number of bytes read.</param>
		/// <param name="bytesWritten">The number of bytes written.</param>
		public static void CopyTo(this IStream streamSource, IStream streamDestination, long count, out long bytesRead, out long bytesWritten)
		{
			Guard.CheckNotNull(streamSource, "streamSource");

			// Each out value gets its own 8-byte block. Nested usings free them in reverse order,
			// including when CopyTo throws.
			using(var bytesReadPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
			using(var bytesWrittenPtr = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(long))))
			{
				streamSource.CopyTo(streamDestination, count, bytesReadPtr.DangerousGetHandle(), bytesWrittenPtr.DangerousGetHandle());
				bytesRead = Marshal.ReadInt64(bytesReadPtr.DangerousGetHandle());
				bytesWritten = Marshal.ReadInt64(bytesWrittenPtr.DangerousGetHandle());
			}
		}

		/// <summary>
		/// Ensures the stream is in a consistency state at the time of the call and
		/// the caller is not bothered with irrelevant positions.
		/// </summary>
		/// <remarks>
		/// This operation sets the positions of the stream at the entry point
		/// to 0. This is convenient when a stream is created, initialized to
		/// a value and passed to the client. The client usually wants to be
		/// given a stream that will begin reading from the start again.
		/// </remarks>
		/// <param name="stream">The stream whose position must be changed.</param>
		/// <exception cref="AdvancedNullReferenceException">Thrown when stream is null</exception>
		public static void SetStreamToProcessingSuitableState(this IStream stream)
		{
			AdvancedGuard.CheckValuesNotNull(new { stream });

			// Only the seek pointer moves, and the returned position is discarded. The contents
			// and length of the stream stay the same.
			stream.Seek(0, SeekOrigin.Begin);
		}
	}
}
