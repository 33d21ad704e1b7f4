/*
 * Sends a test email through the injected sender to the recipients listed in one string. A null
 * string is logged as a critical event and gives false, and nothing is sent.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;

namespace Service.Emailing
{
	public class EmailAddressesTester : IEmailAddressesTester
	{
		public EmailAddressesTester(IEmailSender emailSender, IComponentLogger logger, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(emailSender, logger, resourceProvider);

			_emailSender = emailSender;
			_logger = logger;
			_resourceProvider = resourceProvider;
		}
		
		public bool TrySendTestEmail(string toRecipients)
		{
			if(toRecipients == null)
			{
				_logger.Write(EventSeverity.Critical, string.Format(ResourcesStringsResourceProviderHelper.GetString_Service_Watchdog_ItemIsNotSentInvalidParameters(_resourceProvider), ResourcesBrandResourceProviderHelper.GetString_Service_Watchdog_EmailSendingTestMessageBody(_resourceProvider), toRecipients));
				return false;
			}

			// The recipient string is split into separate addresses. The factory hands back the
			// same injected sender on every call rather than building a new one.
			return TestEmailingHelper.TrySendTestMessage(() => _emailSender, EmailHelper.SplitRecipients(toRecipients), _logger, _resourceProvider);
		}

		readonly IEmailSender _emailSender;
		readonly IComponentLogger _logger;
		readonly IResourceProvider _resourceProvider;
	}
}
