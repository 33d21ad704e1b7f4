using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BusinessRules.Antispam;
using BusinessRules.Antispam.OnScanActions;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Logging;
using BusinessRules.Scanning.Transport;
using Common.PerformanceCounters;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Storage;
using Enterprise.Licensing;
using Enterprise.Licensing.Interop;
using Enterprise.Logging.CsvFileLogger;
using Enterprise.ObjectStore;
using EnterpriseResources;
using Exchange.Scanning.Antispam.Interfaces;
using InterceptorContext;
using Scanning.Antispam;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The transport antispam rules (012) under the names the service's containers give them, over
    /// the antispam scanner (018) and the engine stand-in.
    /// </summary>
    public class AntispamRulesTests : IDisposable
    {
        /// <summary>
        /// The antispam objects of the service container, with what the other containers supply
        /// declared for injection.
        /// </summary>
        private const string Container = @"<objects xmlns='http://www.springframework.net'>
  <object id='antispamScanner' type='System.Object'/>
  <object id='objectStore' type='System.Object'/>
  <object id='xmlSerializerProvider' type='System.Object'/>
  <object id='licensingProvider' type='System.Object'/>
  <object id='resourceProvider' type='System.Object'/>
  <object id='antispamBusinessRuleComponentLogger' type='System.Object'/>
  <object id='messageProcessorLogger' type='System.Object'/>
  <object id='messageFilterLogger' type='System.Object'/>
  <object id='licensingLogger' type='System.Object'/>
  <object id='antispamScanningLogger' type='System.Object'/>
  <object id='antispamPerformanceCounters' type='System.Object'/>
  <object id='antispamActionSettings' type='System.Object'/>
  <object id='antispamGeneralSettings' type='System.Object'/>
  <object id='antispamAdvancedSettings' type='System.Object'/>
  <object id='antispamPerformanceSettings' type='System.Object'/>
  <object id='moebiusSettings' type='System.Object'/>
  <object id='antispamDnsBlacklistSettings' type='System.Object'/>
  <object id='antispamSpamUrlRealtimeBlocklistSettings' type='System.Object'/>
  <object id='cytazoAgreement' type='System.Object'/>
  <object id='antispamEmailExclusionList' type='System.Object'/>

  <object id='antispamConfigurationProvider' type='BusinessRules.Antispam.AntispamConfigurationProvider, BusinessRules.Antispam'>
    <constructor-arg value='1'/>
    <constructor-arg><object type='System.Version'><constructor-arg value='1.0.0.0'/></object></constructor-arg>
    <constructor-arg ref='licensingProvider'/>
    <property name='PerformanceSettings' ref='antispamPerformanceSettings'/>
    <property name='GeneralSettings' ref='antispamGeneralSettings'/>
    <property name='AdvancedSettings' ref='antispamAdvancedSettings'/>
    <property name='MoebiusSettings' ref='moebiusSettings'/>
    <property name='DnsBlacklistSettings' ref='antispamDnsBlacklistSettings'/>
    <property name='SpamUrlRealtimeBlocklistSettings' ref='antispamSpamUrlRealtimeBlocklistSettings'/>
    <property name='CytazoAgreement' ref='cytazoAgreement'/>
    <property name='ActionSettings' ref='antispamActionSettings'/>
    <property name='EmailExclusionList' ref='antispamEmailExclusionList'/>
  </object>

  <object id='antispamInterceptorStatusHeaderFactory' type='BusinessRules.Scanning.Transport.InterceptorStatusHeaderFactory, BusinessRules.Scanning'>
    <constructor-arg value='X-Antispam-Interceptor-Status'/>
  </object>
  <object id='antispamNewHeaderNames' type='BusinessRules.Antispam.NewHeaderNames, BusinessRules.Antispam'>
    <property name='Version' value='X-Antispam-Version'/>
    <property name='Status' value='X-Antispam-Status'/>
    <property name='Method' value='X-Antispam-Method'/>
    <property name='Rate' value='X-Antispam-Rate'/>
    <property name='Info' value='X-Antispam-Info'/>
    <property name='InterceptorStatus' value='X-Antispam-Interceptor-Status'/>
  </object>

  <object id='antispamCoreProcessor' type='BusinessRules.Antispam.Processor, BusinessRules.Antispam'>
    <constructor-arg ref='antispamScanner'/>
    <constructor-arg ref='antispamConfigurationProvider'/>
    <constructor-arg ref='antispamScanningLogger'/>
    <constructor-arg ref='antispamPerformanceCounters'/>
    <constructor-arg ref='objectStore'/>
    <constructor-arg ref='antispamBusinessRuleComponentLogger'/>
    <property name='ScanIsTimedOutMessageFormat' value='The scan of {0} has not ended in {1}.'/>
  </object>

  <object id='antispamMessageProcessor' type='BusinessRules.Antispam.AntispamMessageProcessor, BusinessRules.Antispam'>
    <constructor-arg ref='xmlSerializerProvider'/>
    <constructor-arg ref='messageProcessorLogger'/>
    <property name='PreprocessFilters'>
      <list>
        <object type='BusinessRules.Antispam.PreprocessFilters.SwitchBasedFilter, BusinessRules.Antispam'>
          <constructor-arg ref='antispamConfigurationProvider'/>
          <property name='InterceptorStatusHeaderFactory' ref='antispamInterceptorStatusHeaderFactory'/>
        </object>
        <object type='BusinessRules.Antispam.PreprocessFilters.LicenseBasedFilter, BusinessRules.Antispam'>
          <constructor-arg ref='resourceProvider'/>
          <constructor-arg ref='antispamConfigurationProvider'/>
          <property name='InterceptorStatusHeaderFactory' ref='antispamInterceptorStatusHeaderFactory'/>
          <lookup-method name='GetLicensingStatusProvider' object='licensingProvider'/>
          <lookup-method name='GetLogger' object='licensingLogger'/>
        </object>
        <object type='BusinessRules.Antispam.PreprocessFilters.AddressBasedFilter, BusinessRules.Antispam'>
          <constructor-arg ref='antispamConfigurationProvider'/>
          <constructor-arg ref='antispamBusinessRuleComponentLogger'/>
          <constructor-arg ref='messageFilterLogger'/>
          <property name='InterceptorStatusHeaderFactory' ref='antispamInterceptorStatusHeaderFactory'/>
        </object>
      </list>
    </property>
    <lookup-method name='GetProcessor' object='antispamCoreProcessor'/>
  </object>

  <object id='antispamFilterActionChooser' type='BusinessRules.Antispam.OnScanActions.FilterActionChooser, BusinessRules.Antispam'>
    <constructor-arg ref='antispamConfigurationProvider'/>
  </object>
  <object id='antispamMessageHeadersWriter' type='BusinessRules.Antispam.OnScanActions.MessageHeadersWriter, BusinessRules.Antispam'>
    <constructor-arg ref='antispamNewHeaderNames'/>
    <constructor-arg ref='antispamConfigurationProvider'/>
  </object>
</objects>";

        private readonly TemporaryDirectory _folder = new TemporaryDirectory();
        private readonly IXmlSerializerProvider _serializers = new RunTimeGenerationXmlSerializerProvider();
        private readonly List<string> _processingLog = new List<string>();
        private readonly IObjectStore _objectStore;
        private readonly Spring.Context.Support.AbstractApplicationContext _context;
        private readonly IAntispamMessageProcessor _processor;

        public AntispamRulesTests()
        {
            ConfigManager configManager;
            var scanner = AntispamTests.CreateScanner(_folder, out _objectStore, out configManager);
            var resourceProvider = new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            var licensing = new LicensingServices();
            var actionSettings = configManager.Load<IAntispamActionSettings>();
            actionSettings.Spam.Action = AntispamFilterAction.Reject;
            var generalSettings = configManager.Load<IAntispamGeneralSettings>();
            generalSettings.ProtectionEnabled = true;

            var containerFile = Path.Combine(_folder.Path, "Antispam.xml");
            File.WriteAllText(containerFile, Container);
            _context = new ParametrizedContextFactory().CreateApplicationContext(null, "file://" + containerFile, new Dictionary<string, object>
                {
                    { "antispamScanner", scanner },
                    { "objectStore", _objectStore },
                    { "xmlSerializerProvider", _serializers },
                    { "licensingProvider", new LicensingProvider(licensing.Monitor, licensing.Administration,
                        new LicensingLogger(new EmptyComponentLogger<LicensingEventType>(), resourceProvider), resourceProvider) },
                    { "resourceProvider", resourceProvider },
                    { "antispamBusinessRuleComponentLogger", new EmptyComponentLogger() },
                    { "messageProcessorLogger", new EmptyComponentLogger<MessageProcessorEvents>() },
                    { "messageFilterLogger", new EmptyComponentLogger<MessageFilterEvents>() },
                    { "licensingLogger", new EmptyComponentLogger<LicensingEventType>() },
                    { "antispamScanningLogger", new TransportScanningLogger<IAntispamMessage, AntispamScanResult>(
                        new EmptyComponentLogger<ScanningLoggerEvents>(), "AntispamScanner", new CurrentTimeProvider(),
                        new CsvDataLogger<ScanningLoggerMessage>(_processingLog.Add, new string[0]), "{3} {4} {0} {1} {2}") },
                    { "antispamPerformanceCounters", new NoPerformanceCounters() },
                    { "antispamActionSettings", actionSettings },
                    { "antispamGeneralSettings", generalSettings },
                    { "antispamAdvancedSettings", configManager.Load<IAntispamAdvancedSettings>() },
                    { "antispamPerformanceSettings", configManager.Load<IAntispamPerformanceSettings>() },
                    { "moebiusSettings", configManager.Load<IMoebiusSettings>() },
                    { "antispamDnsBlacklistSettings", configManager.Load<IAntispamDnsBlacklistSettings>() },
                    { "antispamSpamUrlRealtimeBlocklistSettings", configManager.Load<IAntispamSpamUrlRealtimeBlocklistSettings>() },
                    { "cytazoAgreement", configManager.Load<ICytazoAgreement>() },
                    { "antispamEmailExclusionList", new GroupExpandedAntispamUserScanExclusions() }
                });

            // The on-scan actions of the feature container, run on each message the core processor scans.
            var coreProcessor = (Processor) _context.GetObject("antispamCoreProcessor");
            coreProcessor.MessageScanned += ((FilterActionChooser) _context.GetObject("antispamFilterActionChooser")).OnMessageScanned;
            coreProcessor.MessageScanned += ((MessageHeadersWriter) _context.GetObject("antispamMessageHeadersWriter")).OnMessageScanned;
            _processor = (IAntispamMessageProcessor) _context.GetObject("antispamMessageProcessor");
        }

        public void Dispose()
        {
            _context.Dispose();
            _folder.Dispose();
        }

        /// <summary>
        /// Exchange's part: the transport interceptor hands over the message's properties and the
        /// id of its stored content, then applies the properties the processor changed.
        /// </summary>
        private System.Tuple<FilterAction, AntispamMessage> Process(string body)
        {
            var message = new AntispamMessage { Subject = "test", From = "a@example.com", AllRecipientEmailAddresses = "b@example.com" };
            var result = _processor.Process(new MessageContext
            {
                ContentId = AntispamTests.Store(_objectStore, body),
                Properties = new MessagePropertySet(message, _serializers)
            });
            return System.Tuple.Create(result.ResultCore.Action, (AntispamMessage) result.ResultCore.ModifiedProperties.ApplyTo(message, _serializers));
        }

        private static string Header(AntispamMessage message, string name)
        {
            return message.Headers.Single(header => header.Name == name).Value;
        }

        [Fact]
        public void SpamIsRejectedWithItsVerdictInTheHeadersAndACleanMessagePasses()
        {
            var spam = Process("Buy now. " + AntispamTests.Gtube);
            Assert.Equal(FilterAction.Intercept, spam.Item1);
            Assert.Equal("Spam", Header(spam.Item2, "X-Antispam-Status"));
            Assert.Equal("ok", Header(spam.Item2, "X-Antispam-Interceptor-Status"));

            var clean = Process("See you at the meeting.");
            Assert.Equal(FilterAction.Pass, clean.Item1);
            Assert.Equal("Clean", Header(clean.Item2, "X-Antispam-Status"));

            // The message processing log has a row per scanned message with its verdict.
            Assert.Equal(2, _processingLog.Count);
            Assert.Contains("\"Spam\"", _processingLog[0]);
            Assert.Contains("\"Clean\"", _processingLog[1]);
        }

        [Fact]
        public void WithoutALicenceAMessagePassesUnscannedMarkedNotLicensed()
        {
            var message = new AntispamMessage { Subject = "test", From = "a@example.com", AllRecipientEmailAddresses = "b@example.com" };

            var result = _processor.Preprocess(new MessagePropertySet(message, _serializers));

            Assert.False(result.IsProcessNeeded);
            Assert.Equal(FilterAction.Pass, result.ResultCore.Action);
            var skipped = (AntispamMessage) result.ResultCore.ModifiedProperties.ApplyTo(message, _serializers);
            Assert.Equal("not licensed", Header(skipped, "X-Antispam-Interceptor-Status"));
        }

        /// <summary>
        /// A host without performance counters.
        /// </summary>
        private sealed class NoPerformanceCounters : IPerformanceCounterRepository<KasStatus>, IIncrementalCounter
        {
            public IStopwatchCounter ActiveScanningThreads { get { return new EmptyStopwatchCounter(); } }
            public IStopwatchCounter AverageScanningTime { get { return new EmptyStopwatchCounter(); } }
            public IIncrementalCounter TotalScanned { get { return this; } }
            public IIncrementalCounter ScansPerSecond { get { return this; } }
            public IIncrementalCounter TimedOutScans { get { return this; } }
            public IIncrementalCounter this[KasStatus verdict] { get { return this; } }

            public void Increment()
            {
            }
        }
    }
}
