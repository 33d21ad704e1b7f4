/*
 * Sends antivirus notifications after a message is processed. HandleProcessedMessage maps the
 * engine verdict to one of three notification subsets and, if it gets one, runs Notify once per
 * audience: administrator, sender, recipients. Notify builds a NotifierAggregator from the
 * channels that are wanted and hands it the builder's value provider. EmailSendingSettings and
 * NotificationList are set from outside and may be null; with no NotificationList nothing is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessRules.Antivirus.Notification;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Transport;
using Configuration.SecurityForExchange.Notifications;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Logging.TraceListeners;
using Enterprise.Notifications;
using Enterprise.Notifications.Notifiers;
using Enterprise.Notifications.Transformation;
using Enterprise.Scanning.Antivirus;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus.OnProcessedActions
{
	/// <summary>
	/// On a processed message with a threat, a protected or a corrupted object, tells those the
	/// notification settings of that kind name: the product log always, the event log, the
	/// administrator and the additional addresses, the sender and the recipients by e-mail.
	/// </summary>
	public class AntivirusMessageProcessedNotifier<TMessage>
		where TMessage : TransportMessage
	{
		private readonly IEmailSender _emailSender;
		private readonly ILogWriter _eventLogWriter;
		private readonly IAntivirusNotificationBuilder<TMessage> _administratorMessageBuilder;
		private readonly IAntivirusNotificationBuilder<TMessage> _senderMessageBuilder;
		private readonly IAntivirusNotificationBuilder<TMessage> _recipientMessageBuilder;
		private readonly IMessageRecipientNotificationAddressListProvider<TMessage> _recipientAddressListProvider;
		private readonly IComponentLogger _logger;
		private readonly ILogWriter _productLogWriter;
		/// <summary>
		/// One factory serves every e-mail notifier; it fills %ENTITY% marks with the same percent
		/// transformator the log notifiers use.
		/// </summary>
		private readonly ITemplatedEmailFactory _emailFactory = new TemplatedEmailFactory(TemplateTransformator.PercentTemplateTransformator);

		public AntivirusMessageProcessedNotifier(IEmailSender emailSender, ILogWriter eventLogWriter,
			IAntivirusNotificationBuilder<TMessage> administratorMessageBuilder, IAntivirusNotificationBuilder<TMessage> senderMessageBuilder, IAntivirusNotificationBuilder<TMessage> recipientMessageBuilder,
			IMessageRecipientNotificationAddressListProvider<TMessage> recipientAddressListProvider, IComponentLogger logger, ConfigurableRollingFileTraceListenerBase productLogWriter)
		{
			AdvancedGuard.CheckValuesNotNull(new { emailSender, eventLogWriter, administratorMessageBuilder, senderMessageBuilder, recipientMessageBuilder, recipientAddressListProvider, logger, productLogWriter });
			_emailSender = emailSender;
			_eventLogWriter = eventLogWriter;
			_administratorMessageBuilder = administratorMessageBuilder;
			_senderMessageBuilder = senderMessageBuilder;
			_recipientMessageBuilder = recipientMessageBuilder;
			_recipientAddressListProvider = recipientAddressListProvider;
			_logger = logger;
			_productLogWriter = productLogWriter;
		}

		public IEmailSendingSettingsSubset EmailSendingSettings { get; set; }

		public INotificationListSubset NotificationList { get; set; }

		/// <summary>
		/// Called by the processor for each processed message, before it returns the action; a
		/// notification that fails is logged and leaves the message's processing alone.
		/// </summary>
		public void HandleProcessedMessage(IMessageScanContext<TMessage, AntivirusScannerResult> messageScanContext)
		{
			// Verdicts such as Clean, TimedOut or Failure give null and return before any builder
			// is used.
			var notificationSettings = GetNotificationSettings(messageScanContext.ScanResult.EngineResult);
			if (notificationSettings == null)
			{
				return;
			}

			// The three audiences run in order inside one try, so an exception in the
			// administrator's notification also skips the sender and the recipients.
			try
			{
				var sender = messageScanContext.Message.From;
				// Only the administrator's notification writes the product log, on every call, and
				// the event log when the settings ask; the sender and recipient notifications are
				// e-mail only.
				Notify(_administratorMessageBuilder, messageScanContext, GetAdministratorAddresses(notificationSettings), true, notificationSettings.ReportToEventLog);
				// The sender is notified only when that is enabled and From is not null or empty;
				// otherwise the empty array makes Notify send no e-mail.
				Notify(_senderMessageBuilder, messageScanContext, notificationSettings.SendEmailToSender && !string.IsNullOrEmpty(sender) ? new[] { sender } : new string[0], false, false);
				Notify(_recipientMessageBuilder, messageScanContext, notificationSettings.SendEmailToRecipients ? _recipientAddressListProvider.GetAddresses(messageScanContext.Message) : new string[0], false, false);
			}
			catch (Exception exception)
			{
				_logger.Write(EventSeverity.Error, "The notification about a processed message failed: " + exception);
			}
		}

		private void Notify(IAntivirusNotificationBuilder<TMessage> builder, IMessageScanContext<TMessage, AntivirusScannerResult> messageScanContext, IEnumerable<string> addresses, bool writeProductLog, bool writeEventLog)
		{
			// Each channel is added only when wanted, so with no logs and no addresses the
			// aggregator gets no notifiers; the value provider is still created.
			var notifiers = new List<INotifier>();
			if (writeProductLog)
			{
				// Both log notifiers get only the body template; the subject is used by the e-mail
				// notifier alone.
				notifiers.Add(new ProductLogNotifier(_productLogWriter, TemplateTransformator.PercentTemplateTransformator, builder.EmailTemplate.BodyTemplate));
			}
			if (writeEventLog)
			{
				notifiers.Add(new ProductLogNotifier(_eventLogWriter, TemplateTransformator.PercentTemplateTransformator, builder.EmailTemplate.BodyTemplate));
			}
			// The addresses are materialised once, so the count check and the e-mail notifier see
			// the same list even when the provider returns a lazy sequence.
			var recipients = addresses.ToList();
			if (recipients.Count > 0)
			{
				notifiers.Add(new EmailNotifier(_emailFactory, _emailSender, builder.EmailTemplate, recipients));
			}
			new NotifierAggregator(notifiers.ToArray()).Notify(builder.CreateValueProvider(messageScanContext));
		}

		/// <summary>
		/// Example: administrator e-mail enabled with an address set, and additional addresses
		/// enabled with a list SplitRecipients splits into two, gives three addresses; the
		/// administrator is skipped when EmailSendingSettings is null or its address empty.
		/// </summary>
		private IEnumerable<string> GetAdministratorAddresses(IEmailProtectionNotificationSubset notificationSettings)
		{
			var addresses = new List<string>();
			if (notificationSettings.SendEmailToAdministrator && EmailSendingSettings != null && !string.IsNullOrEmpty(EmailSendingSettings.AdministratorEmailAddress))
			{
				addresses.Add(EmailSendingSettings.AdministratorEmailAddress);
			}
			if (notificationSettings.SendEmailToAdditionalAddresses && notificationSettings.AdditionalAddresses != null)
			{
				addresses.AddRange(EmailHelper.SplitRecipients(notificationSettings.AdditionalAddresses));
			}
			return addresses;
		}

		/// <summary>
		/// The settings of the verdict's kind; a verdict of no kind notifies no one.
		/// </summary>
		private IEmailProtectionNotificationSubset GetNotificationSettings(AntivirusScanResult verdict)
		{
			if (NotificationList == null)
			{
				return null;
			}
			// Disinfected is grouped with Infected and Suspicious, so an object the engine cleaned
			// is still reported by the infected-object settings; TimedOut and Failure fall to
			// default.
			switch (verdict)
			{
				case AntivirusScanResult.Infected:
				case AntivirusScanResult.Suspicious:
				case AntivirusScanResult.Disinfected:
					return NotificationList.InfectedObjectNotificationSubset;
				case AntivirusScanResult.PasswordProtected:
					return NotificationList.ProtectedObjectNotificationSubset;
				case AntivirusScanResult.Corrupted:
					return NotificationList.CorruptedObjectNotificationSubset;
				default:
					return null;
			}
		}
	}
}
