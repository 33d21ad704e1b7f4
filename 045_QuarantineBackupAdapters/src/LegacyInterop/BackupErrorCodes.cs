/*
 * Named error codes for backup operations; every value is negative and distinct.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum BackupErrorCodes
	{
		DuplicatedObjectId = -2147220220,
		InsertionQueueIsDisconnected = -2147220221,
		InsertionQueueIsFull = -2147220222,
		InvalidPropertyValue = -2147220223,
		NotAllRequiredFactoryPropertiesHaveBeenSet = -2147220219,
	}
}
