/*
 * Each call allocates a new 4096-byte buffer; no array is shared between callers.
 */
namespace Enterprise.Common.Helpers
{
	public static class ByteBuffer
	{
		private const int StreamChunkSize = 0x1000;

		public static byte[] CreateBuffer()
		{
			return new byte[StreamChunkSize];
		}
	}
}
