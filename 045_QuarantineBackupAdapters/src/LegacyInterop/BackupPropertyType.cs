/*
 * Column data types a backup property can have, numbered 0 through 8.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum BackupPropertyType
	{
		Varchar = 0,
		NVarchar = 1,
		Integer = 2,
		BigInteger = 3,
		Numeric = 4,
		Dictionary = 5,
		UniqueIdentifier = 6,
		DateTime = 7,
		Identity = 8,
	}
}
