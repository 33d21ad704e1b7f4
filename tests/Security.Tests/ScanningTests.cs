using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using BusinessRules.Scanning;
using Common;
using Enterprise.Common.Helpers;
using Enterprise.LiteContainer;
using InterceptorContext;
using Mailbox.Scanner;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The scanner process host (067) and the mailbox (VSAPI) entry point (062 over 016): the tests
    /// do Exchange's part, an item with its properties and body handed to the product's scanner.
    /// </summary>
    public class ScanningTests
    {
        private const string ProcessInitializedToken = "{F0DD6827-453E-44E5-9A71-8440D65C8463}";

        [Fact]
        public void ScannerProcessAnnouncesReadinessAfterItsEagerObjectsAreCreated()
        {
            var output = new StringWriter();
            var standardOutput = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                string outputWhenServiceHostOpened = null;
                new Thread(() => OutprocService.Run((container, eagerObjectsInitializer) =>
                {
                    container.RegisterSingleton("serviceHost", () => outputWhenServiceHostOpened = output.ToString());
                    eagerObjectsInitializer.Add("serviceHost");
                })) { IsBackground = true }.Start();

                Assert.True(SpinWait.SpinUntil(() => output.ToString().Contains(ProcessInitializedToken), TimeSpan.FromSeconds(30)));
                Assert.Equal(string.Empty, outputWhenServiceHostOpened);
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
        }

        [Fact]
        public void MailboxScannerHandsTheStoredItemToTheProcessorAndLogsTheAction()
        {
            var output = new StringWriter();
            var standardOutput = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                using (var scanner = AntivirusScannerFactory.CreateScanner())
                {
                    var result = scanner.Process(new ScannedItem("Quarterly report", "Hello"));

                    Assert.Equal(VsapiScannerVerdict.NoVirus, result.ScannerVerdict);
                    Assert.Equal("Security", scanner.VendorName);
                }
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
            Assert.Contains("passed: 'Quarterly report' from sender@example.com to user@example.com : PassActionApplied", output.ToString());
        }

        [Theory]
        [InlineData(FilterAction.Block, VsapiScannerVerdict.VirusPresent)]
        [InlineData(FilterAction.Delete, VsapiScannerVerdict.DeleteMessage)]
        public void ProcessorActionBecomesTheItemVerdict(FilterAction action, VsapiScannerVerdict verdict)
        {
            using (var container = CreateMailboxContainer(action))
            {
                var result = container.GetObject<IScannedItemProcessor>().Process(new ScannedItem("Invoice", "X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*"));

                Assert.Equal(verdict, result.ScannerVerdict);
            }
        }

        [Fact]
        public void ItemWithAnUnavailablePropertyIsPassedUnscanned()
        {
            using (var container = CreateMailboxContainer(FilterAction.Block))
            {
                var item = new ScannedItem("Invoice", "body") { UnavailableProperty = PropertyTag.Subject };

                var result = container.GetObject<IScannedItemProcessor>().Process(item);

                Assert.Equal(VsapiScannerVerdict.NoVirus, result.ScannerVerdict);
            }
        }

        /// <summary>
        /// The scanner's own container with the processor the service would give replaced by the
        /// code's stand-by processor answering <paramref name="action"/>.
        /// </summary>
        private static Spring.Context.Support.AbstractApplicationContext CreateMailboxContainer(FilterAction action)
        {
            return new ParametrizedContextFactory().CreateApplicationContext(
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext(),
                "Mailbox.Scanner.xml, ExchangeIntegration.Mailbox.Scanner",
                new Dictionary<string, object> { { "antivirusVsapiProcessor", new EmergencyAntivirusProcessor { FallbackObjectAction = action } } });
        }

        /// <summary>
        /// Exchange's part: a message as the store's VSAPI layer hands it to the scanner.
        /// </summary>
        private sealed class ScannedItem : IScannedItem, IScannedItemProperties, IScannedItemStream
        {
            private readonly Dictionary<PropertyTag, object> _properties = new Dictionary<PropertyTag, object>();
            private byte[] _body;

            public ScannedItem(string subject, string body)
            {
                _body = Encoding.ASCII.GetBytes(body);
                _properties[PropertyTag.Subject] = subject;
                _properties[PropertyTag.From] = "sender@example.com";
                _properties[PropertyTag.To] = "User";
                _properties[PropertyTag.ToAddress] = "[SMTP:user@example.com]";
                _properties[PropertyTag.Size] = _body.Length;
                _properties[PropertyTag.IsRecievedThroughBackgroundScan] = 0;
            }

            public PropertyTag? UnavailableProperty { get; set; }

            public IScannedItemProperties Properties { get { return this; } }
            public IScannedItemStream Stream { get { return this; } }
            public ICollection<PropertyTag> ErroneousProperties { get { return new List<PropertyTag>(); } }

            public object this[PropertyTag propertyTag]
            {
                get
                {
                    if (propertyTag == UnavailableProperty)
                    {
                        throw new MessageBodyOrPropertyIsUnavailableException(propertyTag.ToString());
                    }
                    object value;
                    return _properties.TryGetValue(propertyTag, out value) ? value : null;
                }
                set { _properties[propertyTag] = value; }
            }

            public void Read(byte[] buffer, uint position, uint byteNumber, out uint bytesRead)
            {
                bytesRead = (uint) Math.Max(0, Math.Min(byteNumber, _body.Length - (int) position));
                Array.Copy(_body, position, buffer, 0, bytesRead);
            }

            public void Write(byte[] buffer, uint position, uint byteNumber, out uint bytesWritten)
            {
                var body = new byte[Math.Max(_body.Length, position + byteNumber)];
                Array.Copy(_body, body, _body.Length);
                Array.Copy(buffer, 0, body, position, byteNumber);
                _body = body;
                bytesWritten = byteNumber;
            }

            public void New()
            {
                _body = new byte[0];
            }
        }
    }
}
