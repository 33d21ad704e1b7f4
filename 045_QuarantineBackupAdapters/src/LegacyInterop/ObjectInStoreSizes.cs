/*
 * Two sizes of a stored object: its exact size and its size on disk.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct ObjectInStoreSizes
	{
		public ulong ExactSize;
		public ulong SizeOnDisk;
	}
}
