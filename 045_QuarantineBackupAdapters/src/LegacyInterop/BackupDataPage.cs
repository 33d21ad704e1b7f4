/*
 * One fetched page: its object IDs and its records as raw bytes.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct BackupDataPage
	{
		public int[] ObjectIDs;
		public byte[] RecordsetData;
	}
}
