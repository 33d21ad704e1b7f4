using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.Subsets.Antivirus;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The settings of the antivirus protection of the mailbox role.
	/// </summary>
	public class MailboxAntivirusSettings : AntivirusSettings
	{
		public IMailboxAntivirusGeneralSettings MailboxGeneralSettings { get; set; }

		public IMailboxAntivirusActionSettings MailboxActionSettings { get; set; }

		public override IAntivirusActionSettings ActionSettings
		{
			get { return MailboxActionSettings; }
		}
	}
}
