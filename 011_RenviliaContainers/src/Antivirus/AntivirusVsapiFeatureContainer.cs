/*
 * Wires the Mailbox-role VSAPI antivirus feature into the lite container. The constructor first
 * takes notification builders, a component logger and a processor interface from Spring. It then
 * registers singletons for the mailbox settings, the core VsapiProcessor, its scanning logger, its
 * performance counters, a processed-message notifier and a bases-version reloader. Most of these
 * go through the watchdog container's persistence manager, and each registration names which
 * properties of the created object are persisted. Building the notifier subscribes it to the core
 * processor's MessageProcessed event, which links scanning results to email and event-log
 * notifications.
 */
using System;
using BusinessRules.Antivirus;
using BusinessRules.Antivirus.Notification;
using BusinessRules.Antivirus.OnProcessedActions;
using Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Notifications.Notifiers;
using Enterprise.Scanning.Antivirus;
using Renvilia.Containers.Watchdog;
using LiteContainer.Spring;
using Scanning.Antivirus.Engine.Interop;
using ScanningMode = Scanning.Antivirus.Engine.Interop.ScanningMode;

namespace Renvilia.Containers.Antivirus
{
    public class AntivirusVsapiFeatureContainer : SpringAwareLiteContainerBase
    {
        /// <summary>
        /// The Spring-supplied builders and logger are called only inside the notifier factory
        /// below, so they are resolved from Spring when the notifier is built.
        /// </summary>
        private readonly Func<VsapiAntivirusNotificationBuilder> vsapiAdministratorMessageBuilder;
        private readonly Func<AntivirusNotificationBuilder<VsapiMessage>> vsapiSenderMessageBuilder;
        private readonly Func<AntivirusNotificationBuilder<VsapiMessage>> vsapiRecipientMessageBuilder;
        private readonly Func<IComponentLogger> componentLoggerForVsapi;
        private readonly Func<VsapiScanningLogger> _vsapiScanningLogger;
        private readonly Func<Common.PerformanceCounters.IPerformanceCounterRepository<AntivirusScanResult>> _vsapiPerformanceCounterRepository;
        private readonly Func<VsapiReloaderWhenBasesVersionChanged> _vsapiReloaderWhenBasesVersionChanged;

        public AntivirusVsapiFeatureContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, WatchdogContainer watchdogContainer, IEagerObjectsInitializer eagerObjectsInitializer)
            : base(container, applicationContextProvider)
        {
            // The lambda returns the very field being assigned, which is still null while this
            // line runs, so its value at this moment carries nothing; the same self-referencing
            // pattern recurs in every registration below.
            vsapiAdministratorMessageBuilder = GetSingletonFromSpring(() => vsapiAdministratorMessageBuilder);
            vsapiSenderMessageBuilder = GetSingletonFromSpring(() => vsapiSenderMessageBuilder);
            vsapiRecipientMessageBuilder = GetSingletonFromSpring(() => vsapiRecipientMessageBuilder);
            componentLoggerForVsapi = GetSingletonFromSpring(() => componentLoggerForVsapi);
            antivirusVsapiProcessor = GetSingletonFromSpring(() => antivirusVsapiProcessor);

            // This factory reads AntivirusVsapiSettings, _vsapiScanningLogger and
            // _vsapiPerformanceCounterRepository when it runs, not when it is registered. Those
            // fields are assigned further down, so the factory must not run before the constructor
            // has finished. Only the processor's ExclusionSettings is persisted.
            AntivirusVsapiCoreProcessor = watchdogContainer.RegisterSingletonWithPersistenceManager<VsapiProcessor<MailboxAntivirusSettings>, VsapiProcessor<MailboxAntivirusSettings>>(() => AntivirusVsapiCoreProcessor,
                () => new VsapiProcessor<MailboxAntivirusSettings>(
                    AntivirusVsapiSettings(), _vsapiScanningLogger(), watchdogContainer.commonContainer().resourceProvider(), _vsapiPerformanceCounterRepository(),
                    ScanningMode.sfeEnhancedDetectionMailer,
                    watchdogContainer.antivirusScannerFacadeContainer().AntivirusScannerServicePool(),
                    watchdogContainer.objectStore()),
                (configurer, item) => configurer.AddPersistedProperty(() => item.ExclusionSettings));

            // New settings pass through the common container's initializer before use. Five
            // sections, from general settings to update status, are persisted.
            AntivirusVsapiSettings = watchdogContainer.RegisterSingletonWithPersistenceManager(() => AntivirusVsapiSettings, () =>
                AntivirusCommonFeatureContainer.InitializeAntivirusSettings(new MailboxAntivirusSettings()),
                (configurer, item) =>
                configurer
                    .AddPersistedProperty(() => item.MailboxGeneralSettings)
                    .AddPersistedProperty(() => item.MailboxActionSettings)
                    .AddPersistedProperty(() => item.ExclusionSettings)
                    .AddPersistedProperty(() => item.ExcludedEmailAddressesSettings)
                    .AddPersistedProperty(() => item.UpdateStatus));

            // The CSV line template has six tab-separated placeholders, filled in order with
            // sender, recipient, subject, file name, scan result and action performed.
            _vsapiScanningLogger = Container.RegisterSingleton(() => _vsapiScanningLogger,
                () => new VsapiScanningLogger(
                    watchdogContainer.CreateComponentLogger<BusinessRules.Scanning.Logging.ScanningLoggerEvents>("AntivirusScanner"),
                    "AntivirusVsapi",
                    watchdogContainer.commonContainer().currentTimeProvider(),
                    watchdogContainer.watchdogLoggingContainer().CsvFileLoggerContainer().CsvLogger(),
                    "Anti-virus protection for the Mailbox role processed the message:\tFrom:\t{0}\tTo:\t{1}\tSubject:\t{2}\tFile name\t{3}\tscan result:\t{4}\tAction performed:\t{5}."));

            // The counter category name is read through the resource provider rather than
            // hard-coded, and tick counts come from the watchdog container's provider.
            _vsapiPerformanceCounterRepository = Container.RegisterSingleton(() => _vsapiPerformanceCounterRepository,
                () => new Common.PerformanceCounters.PerformanceCounterRepository<AntivirusScanResult>(AntivirusPerformanceCounterSet.Instance,
                    new Common.PerformanceCounters.PerformanceCounterFactory(
                        Enterprise.Common.Localizing.ResourcesBrandInvariantResourceProviderHelper.GetString_PerformanceCounters_MailboxAntivirusCategoryName(
                            watchdogContainer.commonContainer().resourceProvider()),
                        watchdogContainer.performanceCountersTicksCountProvider())));

            AntivirusVsapiProcessedEmailNotifier = watchdogContainer.RegisterSingletonWithPersistenceManager(() => AntivirusVsapiProcessedEmailNotifier,
                () =>
                {
                    // One notifier combines email sending, event-log writing, the three message
                    // builders and a recipient address list provider for VSAPI messages.
                    var antivirusProcessedMessageHandler = new AntivirusMessageProcessedNotifier<VsapiMessage>(
                        watchdogContainer.watchdogLoggingContainer().emailSender(),
                        watchdogContainer.eventLogWriter(),
                        vsapiAdministratorMessageBuilder(),
                        vsapiSenderMessageBuilder(),
                        vsapiRecipientMessageBuilder(),
                        new VsapiMessageRecipientNotificationAddressListProvider(),
                        componentLoggerForVsapi(),
                        watchdogContainer.watchdogLoggingContainer().watchdogRollingFileTraceListener());

                    // Resolving the notifier also forces the core processor to be created. If the
                    // notifier is never resolved, nothing handles MessageProcessed through this
                    // path.
                    AntivirusVsapiCoreProcessor().MessageProcessed += antivirusProcessedMessageHandler.HandleProcessedMessage;

                    return antivirusProcessedMessageHandler;
                },
                (configurer, item) =>
                    configurer
                        .AddPersistedProperty(() => item.EmailSendingSettings)
                        .AddPersistedProperty(() => item.NotificationList));

            // Only VsapiVersionSettings is persisted for the reloader.
            _vsapiReloaderWhenBasesVersionChanged = watchdogContainer.RegisterSingletonWithPersistenceManager(() => _vsapiReloaderWhenBasesVersionChanged,
                () => new VsapiReloaderWhenBasesVersionChanged(), (configurer, item) => configurer
                                                                                    .AddPersistedProperty(() => item.VsapiVersionSettings));

            // The reloader is handed to the eager objects initializer because nothing else in this
            // container resolves it.
            eagerObjectsInitializer.Add(() => _vsapiReloaderWhenBasesVersionChanged);
        }

        /// <summary>
        /// These properties have private setters and are assigned only in the constructor; callers
        /// invoke the Func to obtain the shared instance.
        /// </summary>
        public Func<VsapiProcessor<MailboxAntivirusSettings>> AntivirusVsapiCoreProcessor { get; private set; }

        public Func<MailboxAntivirusSettings> AntivirusVsapiSettings { get; private set; }

        public Func<AntivirusMessageProcessedNotifier<VsapiMessage>> AntivirusVsapiProcessedEmailNotifier { get; private set; }

        /// <summary>
        /// This property is filled from Spring, not built here.
        /// </summary>
        public Func<Mailbox.Scanner.IAntivirusVsapiProcessor> antivirusVsapiProcessor { get; private set; }
    }
}
