/*
 * Builds the anti-virus objects for mail transport as lazily resolved singletons and exposes them
 * as factory delegates. Five collaborators come from the Spring context. The rest are built here
 * from those collaborators and from services on the watchdog container: the core processor, its
 * settings, scanning logger and performance counters, and the email notifier. Each factory lambda
 * reads the fields it uses only when it runs, not when it is registered. So a factory can use a
 * field assigned further down the constructor, as long as it is invoked after the constructor
 * finishes. Settings, processor and notifier go through the watchdog persistence manager, so the
 * properties they list are persisted.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using LiteContainer.Spring;
using BusinessRules.Antivirus;
using BusinessRules.Antivirus.AntivirusScannerService;
using BusinessRules.Antivirus.Notification;
using BusinessRules.Antivirus.OnProcessedActions;
using BusinessRules.Scanning.Logging;
using Common.PerformanceCounters;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.Notifications;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scanning.Antivirus;
using Scanning.Antivirus.Engine.Interop;
using Enterprise.Common.Logging;
using Transport.Antivirus.Interfaces;
using Renvilia.Containers.Watchdog;

namespace Renvilia.Containers.Antivirus
{
	/// <summary>
	/// Holds one delegate per component; callers invoke a delegate to get the shared instance
	/// instead of constructing it.
	/// </summary>
	public class AntivirusTransportFeatureContainer : SpringAwareLiteContainerBase
	{
		public AntivirusTransportFeatureContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, WatchdogContainer watchdogContainer)
			: base(container, applicationContextProvider)
		{
			// Each selector points at the field that receives the result, and that field has no
			// value yet at this point.
			antivirusTransportAdministratorMessageBuilder = GetSingletonFromSpring(() => antivirusTransportAdministratorMessageBuilder);
			antivirusTransportSenderMessageBuilder = GetSingletonFromSpring(() => antivirusTransportSenderMessageBuilder);
			antivirusTransportRecipientMessageBuilder = GetSingletonFromSpring(() => antivirusTransportRecipientMessageBuilder);
			componentLoggerForTransport = GetSingletonFromSpring(() => componentLoggerForTransport);
			antivirusTransportProcessor = GetSingletonFromSpring(() => antivirusTransportProcessor);

			// The selector and the factory both refer to this property; the factory runs only when
			// the notifier is resolved.
			AntivirusTransportProcessedEmailNotifier = watchdogContainer.RegisterSingletonWithPersistenceManager
				(
				() => AntivirusTransportProcessedEmailNotifier,
				() =>
					{
						// The address list provider used here is assigned further down the
						// constructor, which works only because this body runs after that
						// assignment.
						var processedNotifier = new AntivirusMessageProcessedNotifier<AntivirusTransportMessage>
							(
							 watchdogContainer.watchdogLoggingContainer().emailSender(),
							 watchdogContainer.eventLogWriter(),
							 antivirusTransportAdministratorMessageBuilder(), 
							 antivirusTransportSenderMessageBuilder(), 
							 antivirusTransportRecipientMessageBuilder(),
							 _antivirusTransportMessageRecipientNotificationAddressListProvider(),
							 componentLoggerForTransport(),
							 watchdogContainer.watchdogLoggingContainer().watchdogRollingFileTraceListener()
							 );

						// Creating the notifier is the only place where it subscribes to the
						// processor's MessageProcessed event. If nothing ever resolves the
						// notifier, processed messages produce no notifications.
						AntivirusTransportCoreProcessor().MessageProcessed += processedNotifier.HandleProcessedMessage;

						return processedNotifier;
					},
				(configurer, item) =>
					{
						// Only the email sending settings and the notification list are persisted
						// for the notifier.
						configurer.AddPersistedProperty(() => item.EmailSendingSettings).AddPersistedProperty(() => item.NotificationList);
					}
				);

			_antivirusTransportMessageRecipientNotificationAddressListProvider = Container.RegisterSingleton
				(
					() => _antivirusTransportMessageRecipientNotificationAddressListProvider,
					() => new AntivirusTransportMessageRecipientNotificationAddressListProvider()
				);

			// Messages are scanned in parallel mode using the shared scanner service pool and
			// object store from the watchdog container.
			AntivirusTransportCoreProcessor = watchdogContainer.RegisterSingletonWithPersistenceManager
				(
				() => AntivirusTransportCoreProcessor,
				() => new Processor<AntivirusTransportMessage, TransportAntivirusSettings>
						  (
						  AntivirusTransportSettings(),
						  _antivirusTransportScanningLogger(),
						  watchdogContainer.commonContainer().resourceProvider(),
						  _performanceCounterRepository(),
						  ScanningMode.Parallel,
						  watchdogContainer.antivirusScannerFacadeContainer().AntivirusScannerServicePool(), 
						  watchdogContainer.objectStore()
						  ),
				(configurer, item) =>
					{
						// The processor's own exclusion settings are persisted on the processor
						// instance, separately from the settings object.
						configurer.AddPersistedProperty(() => item.ExclusionSettings);
					}
				);

			// The transport defaults turn on X-headers and the subject prefix before the common
			// anti-virus initialisation is applied to the new settings.
			AntivirusTransportSettings = watchdogContainer.RegisterSingletonWithPersistenceManager
				(
				() => AntivirusTransportSettings,
				() => AntivirusCommonFeatureContainer.InitializeAntivirusSettings(new TransportAntivirusSettings()
					                                  {
						                                  AddXHeaders = true,
						                                  AddSubjectPrefix = true,
						                                  ObjectDeletedSubjectPrefix = "[Malicious object deleted]"
					                                  }),
				(configurer, item) =>
					{
						// Five sections of the transport settings are persisted: general, action,
						// exclusion, excluded addresses and update status.
						configurer.AddPersistedProperty(() => item.TransportGeneralSettings)
							.AddPersistedProperty(() => item.TransportActionSettings)
							.AddPersistedProperty(() => item.ExclusionSettings)
							.AddPersistedProperty(() => item.ExcludedEmailAddressesSettings)
							.AddPersistedProperty(() => item.UpdateStatus);
					}
				);

			// The format string fills {0} to {4} in order with sender, recipients, subject, scan
			// result and action, separated by tabs. For example, sender a, recipient b and subject
			// c give "From: a To: b Subject: c ...".
			_antivirusTransportScanningLogger = Container.RegisterSingleton
				(
					() => _antivirusTransportScanningLogger,
					() => new TransportScanningLogger<AntivirusTransportMessage, AntivirusScannerService.AntivirusScannerResult>
							   (
							   watchdogContainer.CreateComponentLogger<ScanningLoggerEvents>("AntivirusScanner"),
							   "AntivirusTransport",
							   watchdogContainer.commonContainer().currentTimeProvider(),
							   watchdogContainer.watchdogLoggingContainer().CsvFileLoggerContainer().CsvLogger(),
							   "Anti-virus protection for the Hub Transport role processed the message:\t" +
							   "From:\t{0}\t" +
							   "To:\t{1}\t" +
							   "Subject:\t{2}\t" +
							   "Scan result:\t{3}\t" +
							   "Action performed:\t{4}."
							   )
				);

			// Counter names come from the shared anti-virus counter set, grouped under a category
			// name looked up through the resource provider.
			_performanceCounterRepository = Container.RegisterSingleton
				(
					() => _performanceCounterRepository,
					() => new PerformanceCounterRepository<AntivirusScanResult>
					          (
					              AntivirusPerformanceCounterSet.Instance,
					              new PerformanceCounterFactory
					                  (
						              Enterprise.Common.Localizing.ResourcesBrandInvariantResourceProviderHelper.GetString_PerformanceCounters_TransportAntivirusCategoryName
						                  (watchdogContainer.commonContainer().resourceProvider()), 
					                    watchdogContainer.performanceCountersTicksCountProvider()
									    )
							  )
				);
		}

		/// <summary>
		/// The setter is private, so only the constructor assigns this factory.
		/// </summary>
		public Func<AntivirusMessageProcessedNotifier<AntivirusTransportMessage>> AntivirusTransportProcessedEmailNotifier { get; private set; }

		private readonly Func
			<AntivirusTransportMessageRecipientNotificationAddressListProvider>
			_antivirusTransportMessageRecipientNotificationAddressListProvider;

		/// <summary>
		/// Invoking this factory creates or returns the shared processor, and the notifier factory
		/// also depends on it.
		/// </summary>
		public Func<Processor<AntivirusTransportMessage, TransportAntivirusSettings>> AntivirusTransportCoreProcessor { get; private set; }

		public Func<TransportAntivirusSettings> AntivirusTransportSettings { get; private set; }
		private readonly Func<TransportScanningLogger<AntivirusTransportMessage, AntivirusScannerService.AntivirusScannerResult>> _antivirusTransportScanningLogger;
		private readonly Func<PerformanceCounterRepository<AntivirusScanResult>> _performanceCounterRepository;
		/// <summary>
		/// Resolved from the Spring context and exposed for callers outside this container.
		/// </summary>
		public Func<IAntivirusTransportProcessor> antivirusTransportProcessor { get; private set; }
		/// <summary>
		/// The three notification builders serve the administrator, sender and recipient messages,
		/// and the notifier takes all three.
		/// </summary>
		private readonly Func<IAntivirusNotificationBuilder<AntivirusTransportMessage>> antivirusTransportAdministratorMessageBuilder;
		private readonly Func<IAntivirusNotificationBuilder<AntivirusTransportMessage>> antivirusTransportSenderMessageBuilder;
		private readonly Func<IAntivirusNotificationBuilder<AntivirusTransportMessage>> antivirusTransportRecipientMessageBuilder;
		private readonly Func<IComponentLogger> componentLoggerForTransport;
	}
}
