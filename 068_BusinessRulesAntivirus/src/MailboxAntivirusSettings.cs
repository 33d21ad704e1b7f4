using Configuration.SecurityForExchange.Antivirus;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The settings of the antivirus protection of the mailbox role.
	/// </summary>
	public class MailboxAntivirusSettings : AntivirusSettings
	{
		public IMailboxAntivirusGeneralSettings MailboxGeneralSettings { get; set; }

		public IMailboxAntivirusActionSettings MailboxActionSettings { get; set; }
	}
}
