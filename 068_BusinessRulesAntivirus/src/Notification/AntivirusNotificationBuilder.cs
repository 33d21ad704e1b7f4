/*
 * Turns a scanned message into what a notifier needs. The constructor loads the subject and body
 * templates once from the resource provider, and CreateValueProvider pairs each entity name with a
 * lambda that reads the message, the scan result or the chosen action. The lambdas capture the
 * scan context, so a value is read only when its lambda is invoked, not when the dictionary is
 * built. Subclasses add entities by overriding GetEntityValues and adding to the dictionary the
 * base returns.
 */
using System;
using System.Collections.Generic;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Transport;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Notifications;
using Enterprise.Notifications.Notifiers;
using Enterprise.Notifications.Providers;
using InterceptorContext;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus.Notification
{
	/// <summary>
	/// Builds the notification from the subject and body resources named in the constructor; their
	/// %ENTITY% marks take the message's sender, recipients, subject, verdict, threats and action.
	/// </summary>
	public class AntivirusNotificationBuilder<TMessage> : IAntivirusNotificationBuilder<TMessage>
		where TMessage : TransportMessage
	{
		private readonly IResourceProvider _resourceProvider;

		public AntivirusNotificationBuilder(IResourceProvider resourceProvider, string subjectTemplateName, string bodyTemplateName)
		{
			AdvancedGuard.CheckValuesNotNull(new { resourceProvider, subjectTemplateName, bodyTemplateName });
			_resourceProvider = resourceProvider;
			// The resources are cast to string, so a resource of another type throws
			// InvalidCastException here; the templates stay fixed for the builder's lifetime.
			EmailTemplate = new EmailTemplate((string)resourceProvider.GetResource(subjectTemplateName), (string)resourceProvider.GetResource(bodyTemplateName));
		}

		public EmailTemplate EmailTemplate { get; private set; }

		public IEntityValueProvider CreateValueProvider(IMessageScanContext<TMessage, AntivirusScannerResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");
			return new MessageEntityProvider(_resourceProvider, GetEntityValues(messageScanContext));
		}

		protected virtual IDictionary<string, Func<string>> GetEntityValues(IMessageScanContext<TMessage, AntivirusScannerResult> messageScanContext)
		{
			var message = messageScanContext.Message;
			var scanResult = messageScanContext.ScanResult;
			// Null message fields become empty strings, so a missing sender, recipient list,
			// subject or threat list gives an empty value; VERDICT is the enum name of the engine
			// result, e.g. Infected.
			return new Dictionary<string, Func<string>>
				{
					{ "SENDER", () => message.From ?? string.Empty },
					{ "RECIPIENTS", () => message.AllRecipientEmailAddresses ?? string.Empty },
					{ "SUBJECT", () => message.Subject ?? string.Empty },
					{ "VERDICT", () => scanResult.EngineResult.ToString() },
					{ "THREATS", () => scanResult.VirusesFound ?? string.Empty },
					{ "ACTION", () => GetActionText(messageScanContext.FilterAction) }
				};
		}

		/// <summary>
		/// Only Delete and Block have their own text; every other action, Allow included, is
		/// reported as passed.
		/// </summary>
		private string GetActionText(FilterAction filterAction)
		{
			switch (filterAction)
			{
				case FilterAction.Delete:
					return _resourceProvider.GetString_Antivirus_Notification_MessageDeleted();
				case FilterAction.Block:
					return _resourceProvider.GetString_Antivirus_Notification_MessageBlocked();
				default:
					return _resourceProvider.GetString_Antivirus_Notification_MessagePassed();
			}
		}

		/// <summary>
		/// The message's entities, then the product and server names.
		/// </summary>
		private sealed class MessageEntityProvider : CommonInformationEntityProviderBase
		{
			public MessageEntityProvider(IResourceProvider resourceProvider, IDictionary<string, Func<string>> values)
				: base(new DefaultEntitiesProvider(), resourceProvider, values)
			{
			}
		}
	}
}
