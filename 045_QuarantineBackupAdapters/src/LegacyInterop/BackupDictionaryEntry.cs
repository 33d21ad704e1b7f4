/*
 * One dictionary column entry, made of its integer ID and its name.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct BackupDictionaryEntry
	{
		public int EntryID;
		public string EntryName;
	}
}
