using System;
using System.Linq;
using BusinessRules.Antispam;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using InterceptorContext;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// The transport antispam rules (012) as the service container (Watchdog3.xml) joins them: the
    /// service's antispam processor behind its licence, switch and address filters, its core processor
    /// scanning through the antispam scanner process and the engine stand-in, and the on-scan actions
    /// applying the configured action, SCL, headers and subject prefix. Without a licence the filters
    /// let the message through unscanned (ExchangeTests); these cases begin behind them.
    /// </summary>
    [Collection("Service container")]
    public class AntispamRulesTests : IDisposable
    {
        private static readonly IXmlSerializerProvider Serializers = new RunTimeGenerationXmlSerializerProvider();

        private readonly ServiceProviderFactory _service;
        private readonly IConfigurationManager _configManager;

        public AntispamRulesTests()
        {
            ServiceStartTests.CreateBases();
            _service = ServiceStartTests.StartService();
            _configManager = (IConfigurationManager) _service.ServiceContainer.GetObject("configManager");
        }

        public void Dispose()
        {
            ServiceStartTests.StopService(_service);
        }

        /// <summary>
        /// The interceptor's call once the preprocessing asks for a scan: the message's properties
        /// and the id of its stored content; the properties the rules changed are applied back.
        /// </summary>
        internal static System.Tuple<FilterAction, AntispamMessage> Process(Spring.Context.IApplicationContext container, string body)
        {
            var message = new AntispamMessage { Subject = "Offer", From = "a@example.com", AllRecipientEmailAddresses = "b@example.com" };
            var result = ((IAntispamMessageProcessor) container.GetObject("antispamMessageProcessor")).Process(new MessageContext
            {
                ContentId = AntispamTests.Store((Enterprise.ObjectStore.IObjectStore) container.GetObject("objectStore"), body),
                Properties = new MessagePropertySet(message, Serializers)
            });
            return System.Tuple.Create(result.ResultCore.Action, (AntispamMessage) result.ResultCore.ModifiedProperties.ApplyTo(message, Serializers));
        }

        private static string Header(AntispamMessage message, string name)
        {
            return message.Headers.Single(header => header.Name == name).Value;
        }

        [Fact]
        public void SpamGetsTheConfiguredActionSclHeadersAndPrefixAndACleanMessagePasses()
        {
            var saved = _configManager.Load(typeof(IAntispamActionSettings));
            // Edited on a copy, as the console's editing does: an unsaved subset is the instantiator's default itself.
            var actions = new SubsetTypeManager().CloneObject((IAntispamActionSettings) _configManager.Load(typeof(IAntispamActionSettings)));
            actions.Spam.Action = AntispamFilterAction.Reject;
            actions.Spam.AddSpamConfidenceLevelHeader = true;
            actions.Spam.AddSubjectPrefix = true;
            actions.Spam.SubjectPrefix = "[!!Spam]";
            _configManager.Save(actions);
            try
            {
                var spam = Process(_service.ServiceContainer, "Buy now. " + AntispamTests.Gtube);
                Assert.Equal(FilterAction.Intercept, spam.Item1);
                Assert.Equal("Spam", Header(spam.Item2, "X-Antispam-Status"));
                Assert.Equal("ok", Header(spam.Item2, "X-Antispam-Interceptor-Status"));
                Assert.Equal("9", spam.Item2.Scl);
                Assert.Equal("[!!Spam]Offer", spam.Item2.Subject);

                var clean = Process(_service.ServiceContainer, "See you at the meeting.");
                Assert.Equal(FilterAction.Pass, clean.Item1);
                Assert.Equal("Clean", Header(clean.Item2, "X-Antispam-Status"));
                Assert.Equal("Offer", clean.Item2.Subject);
            }
            finally
            {
                _configManager.Save(saved);
            }
        }
    }
}
