/*
 * Sends a test email using explicitly supplied Exchange web service settings rather than stored
 * ones. Subclasses provide the sender through CreateEmailSender. If any argument is null, a
 * critical entry is logged and the method returns false. In that log the password appears only as
 * asterisks, or as null.
 */
using Common.Emailing;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Common.Network;

namespace Service.Emailing
{
	public abstract class ExchangeWebServiceTester : IExchangeWebServiceTester
	{
		private readonly IComponentLogger _logger;
		private readonly IResourceProvider _resourceProvider;

		public bool TrySendTestEmail(string exchangeWebServiceAddress, string accountName, string password, string toRecipients)
		{
			if(exchangeWebServiceAddress == null || accountName == null || password == null || toRecipients == null)
			{
				_logger.Write(EventSeverity.Critical, string.Format("'{0}' is not sent - invalid parameters (exchangeWebServiceAddress={1}, accountName={2}, password={3}, toRecipients={4})", 
					ResourcesBrandResourceProviderHelper.GetString_Service_Watchdog_EmailSendingTestMessageBody(_resourceProvider), exchangeWebServiceAddress, accountName, password == null ? null : "********", toRecipients));
				return false;
			}

			// The factory builds a fresh sender and applies the given address and credential to
			// it. A SetSettings failure therefore happens inside TestEmailingHelper.
			return TestEmailingHelper.TrySendTestMessage(() =>
			{
				var emailSender = CreateEmailSender();
				emailSender.SetSettings(NetworkCredentialHelper.CreateCredential(accountName, password), exchangeWebServiceAddress);
				return emailSender;
			}, EmailHelper.SplitRecipients(toRecipients), _logger, _resourceProvider);
		}

		protected ExchangeWebServiceTester(IComponentLogger logger, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(logger, resourceProvider);
			_logger = logger;
			_resourceProvider = resourceProvider;
		}
		
		/// <summary>
		/// Subclasses supply the message, and CreateEmailSender supplies a new sender for each test
		/// that is not yet configured.
		/// </summary>
		protected abstract IEmailMessage CreateEmailMessage();

		protected abstract IConfigurableEmailSender CreateEmailSender();
	}
}
