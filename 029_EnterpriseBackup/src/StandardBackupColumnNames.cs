/*
 * Shared string constants that hold the RoundedSize and TimeAdded column names.
 */
namespace Enterprise.Backup
{
	public static class StandardBackupColumnNames
	{
		public const string RoundedSize = "RoundedSize";
		public const string TimeAdded = "TimeAdded";

	}
}
