/*
 * Kinds of quarantined object: a message, a message body or an attachment, numbered 0 to 2.
 */
namespace QuarantineBackup.Adapters
{
	public enum QuarantineObjectTypes
	{
		Backup_Message = 0,
		Backup_MessageBody = 1,
		Backup_Attachment = 2,
	}
}
