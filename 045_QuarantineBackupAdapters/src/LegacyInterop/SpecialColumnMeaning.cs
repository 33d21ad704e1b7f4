/*
 * Roles a column can have beyond ordinary data: one of the two sizes, the insertion date, or a
 * store key.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum SpecialColumnMeaning
	{
		OrdinaryColumn = 0,
		ExactSize = 1,
		SizeOnDisk = 2,
		BackupInsertionDate = 3,
		ObjectStoreForeignKey = 4,
	}
}
