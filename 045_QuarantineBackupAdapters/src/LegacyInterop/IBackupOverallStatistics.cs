/*
 * Reports the stored object count and their total size on disk through out parameters.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupOverallStatistics
	{
		void CountObjectsAndTotalSizeOnDisk(out ulong objectNumber, out ulong totalSize);
	}
}
