/*
 * Implements the `ILicensing2Storage` read/write contract over a `Stream`, always reading or
 * replacing the whole content from position 0.
 */
using System.IO;
using Enterprise.Common;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	internal sealed class StreamToStorageAdapter : IL2O.ILicensing2Storage
	{
		private readonly Stream _stream;

		public StreamToStorageAdapter(Stream stream)
		{
			this._stream = Guard.GetNotNull(stream, "stream");
		}

		#region Implementation of ILicensing2Storage

		public byte[] Read()
		{
			// The buffer is sized from the full stream length, and the length is cast to `int` for
			// the read call.
			byte[] data = new byte[this._stream.Length];
			this._stream.Position = 0;
			this._stream.Read(data, 0, (int)this._stream.Length);
			return data;
		}

		public void Write(byte[] data)
		{
			this._stream.Position = 0L;
			// Setting the length truncates any older, longer content. For example, writing 10
			// bytes over 50 leaves a 10-byte stream.
			this._stream.SetLength(data.Length);
			this._stream.Write(data, 0, data.Length);
			this._stream.Flush();
		}

		#endregion
	}
}
