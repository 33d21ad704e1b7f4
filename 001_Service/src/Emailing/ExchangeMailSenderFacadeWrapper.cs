/*
 * Adapts the Exchange web service mail sender to IConfigurableEmailSender by building a new
 * ExchangeMailSenderFacade for every send from the current credential and service address. Those
 * two values come from the settings properties or from SetSettings, and whichever is set last
 * wins. Synchronous sends dispose the facade right away. Begin methods hand the facade to an
 * AsyncResultWrapper, and the matching End methods take it back and dispose it. Every facade
 * creation first checks the configuration, logs any problem and rethrows it.
 */
using System;
using System.Net;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Common.Network;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.EmailSendingSettings;

namespace Service.Emailing
{
	public sealed class ExchangeMailSenderFacadeWrapper : IConfigurableEmailSender
	{
		public ExchangeMailSenderFacadeWrapper(IComponentLogger logger, IJobExecuter jobExecuter, IResourceProvider resourceProvider, string uiCultureName)
		{
			AdvancedGuard.CheckValuesNotNull(logger, jobExecuter, resourceProvider, uiCultureName);

			_logger = logger;
			_jobExecuter = jobExecuter;
			_resourceProvider = resourceProvider;
			_uiCultureName = uiCultureName;
		}

		public IEmailSendingSettingsSubset EmailSendingSettingsSubset
		{
			get
			{
				return _emailSendingSettingsSubset;
			}
			// Besides storing the subset, this overwrites the service address that any earlier
			// SetSettings call put in place.
			set
			{
				Guard.CheckNotNull(value, "EmailSendingSettingsSubset");

				_emailSendingSettingsSubset = value;
				_exchangeWebServiceAddress = value.WebServiceAddress;
			}
		}

		public IExchangeAuthenticationSettings AuthenticationSettings
		{
			get
			{
				return _exchangeAuthenticationSettings;
			}
			// Builds the credential from the login and password now, replacing any credential
			// given earlier through SetSettings.
			set
			{
				Guard.CheckNotNull(value, "AuthenticationSettings");

				_credential = NetworkCredentialHelper.CreateCredential(value.Login, value.Password);
				_exchangeAuthenticationSettings = value;
			}
		}

		/// <summary>
		/// Validates before storing, so invalid input leaves the previous settings untouched. It
		/// does not update the two subset properties, whose getters can then disagree with what is
		/// used for sending.
		/// </summary>
		public void SetSettings(NetworkCredential credentials, string exchangeWebServiceAddress)
		{
			AssertMailSenderConfiguration(credentials, exchangeWebServiceAddress);

			_credential = credentials;
			_exchangeWebServiceAddress = exchangeWebServiceAddress;
		}

		public void SendMessage(IEmailMessage message)
		{
			using (var mailerFacade = CreateMailSenderFacade())
			{

				mailerFacade.SendMessage(message);
			}
		}

		/// <summary>
		/// Must be paired with EndSendMessage on this class, which disposes the facade created
		/// here.
		/// </summary>
		public IAsyncResult BeginSendMessage(IEmailMessage message, AsyncCallback callback, object state)
		{
			return BeginInvoke((mailSender, asyncCallback) => mailSender.BeginSendMessage(message, asyncCallback, state), callback);
		}

		public void EndSendMessage(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, (mailSender, result) => mailSender.EndSendMessage(result));
		}

		public void SendMime(byte[] mimeContent)
		{
			using (ExchangeWebServicesMailSender.ExchangeMailSenderFacade mailerFacade = CreateMailSenderFacade())
			{
				mailerFacade.SendMime(mimeContent);
			}
		}

		public IAsyncResult BeginSendMime(byte[] mimeContent, AsyncCallback callback, object state)
		{
			return BeginInvoke((mailSender, asyncCallback) => mailSender.BeginSendMime(mimeContent, asyncCallback, state), callback);
		}

		public void EndSendMime(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, (mailSender, result) => mailSender.EndSendMime(result));
		}

		/// <summary>
		/// The caller's callback is routed through AsyncCallbackWrapper. The returned result wraps
		/// the facade's own result together with the facade, so EndInvoke can find both.
		/// </summary>
		IAsyncResult BeginInvoke(Func<ExchangeWebServicesMailSender.ExchangeMailSenderFacade, AsyncCallback, IAsyncResult> func, AsyncCallback callback)
		{
			var mailSender = CreateMailSenderFacade();
			var wrapper = new AsyncCallbackWrapper(callback);
			IAsyncResult result = func(mailSender, wrapper.AsyncCallback);
			wrapper.AsyncResult = new AsyncResultWrapper<ExchangeWebServicesMailSender.ExchangeMailSenderFacade>(result, mailSender, null);

			return wrapper.AsyncResult;
		}

		/// <summary>
		/// Rejects any result that did not come from BeginInvoke. The using statement disposes the
		/// facade even when the End call throws.
		/// </summary>
		static void EndInvoke(IAsyncResult asyncResult, Action<ExchangeWebServicesMailSender.ExchangeMailSenderFacade, IAsyncResult> action)
		{
			var asyncResultWrapper = asyncResult as AsyncResultWrapper<ExchangeWebServicesMailSender.ExchangeMailSenderFacade>;
			Guard.CheckTrue(asyncResultWrapper != null, "asyncResult");

			using (asyncResultWrapper.ClientObject)
			{
				action(asyncResultWrapper.ClientObject, asyncResultWrapper.Result);
			}
		}

		/// <summary>
		/// Runs the configuration check each time, so a sender that was never configured fails on
		/// its first send rather than at construction.
		/// </summary>
		ExchangeWebServicesMailSender.ExchangeMailSenderFacade CreateMailSenderFacade()
		{
			AssertMailSenderConfiguration(_credential, _exchangeWebServiceAddress);

			return new ExchangeWebServicesMailSender.ExchangeMailSenderFacade(_logger, _jobExecuter, _credential, _exchangeWebServiceAddress, _uiCultureName);
		}

		/// <summary>
		/// Requires a non-empty address and a credential with a non-empty user name; the password
		/// is not checked. A failure raises a HumanReadableException with localized text, which is
		/// logged at Error level. The bare throw then rethrows it with its original stack.
		/// </summary>
		void AssertMailSenderConfiguration(NetworkCredential credentials, string exchangeWebServiceAddress)
		{
			try
			{
				Guard.CheckTrue(!string.IsNullOrEmpty(exchangeWebServiceAddress), () => new HumanReadableException(ResourcesStringsResourceProviderHelper.GetString_Mailer_BadExchangeWebServiceAddress(_resourceProvider)));
				Guard.CheckTrue(credentials != null && !string.IsNullOrEmpty(credentials.UserName), () => new HumanReadableException(ResourcesStringsResourceProviderHelper.GetString_Mailer_BadUserName(_resourceProvider)));
			}
			catch (HumanReadableException exception)
			{
				
				_logger.Write(EventSeverity.Error, string.Format("Settings for email sender is invalid. Exception: {0}", exception));
				throw;
			}
		}

		readonly IComponentLogger _logger;
		readonly IJobExecuter _jobExecuter;
		readonly IResourceProvider _resourceProvider;
		readonly string _uiCultureName;
		NetworkCredential _credential;
		string _exchangeWebServiceAddress;
		IEmailSendingSettingsSubset _emailSendingSettingsSubset;
		IExchangeAuthenticationSettings _exchangeAuthenticationSettings;
	}
}
