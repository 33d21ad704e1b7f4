using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using BusinessRules.Antispam;
using Common;
using Enterprise.Common.Interop;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.ObjectStore;
using InterceptorContext;
using Transport.Antivirus.Interfaces;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// The watchdog and its scanner processes: the service container built as Service.OnStart
    /// builds it, Exchange's part done by the test (the message body in the object store, its
    /// properties handed to the processor), the scanner process started from the program's folder
    /// and reached over the link, told of the settings saved in the watchdog, and ended when the
    /// service stops.
    /// </summary>
    [Collection("Service container")]
    public class WatchdogScannerTests
    {
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        /// <summary>
        /// One start of the service serves both cases: Mono keeps the performance counter categories
        /// the processors create in a small per-process area, which a second start of the antispam
        /// feature in the same test process does not leave room for.
        /// </summary>
        [Fact]
        public void ScannerProcessesAnswerTheProcessorsTakeSettingsChangesAndEndWithTheService()
        {
            ServiceStartTests.CreateBases();
            var factory = ServiceStartTests.StartService();
            int[] scannerProcessIds;
            var configManager = (IConfigurationManager) factory.ServiceContainer.GetObject("configManager");
            var loggerSettings = (ILoggerSettings) configManager.Load(typeof(ILoggerSettings));
            try
            {
                var processor = (IAntivirusTransportProcessor) factory.ServiceContainer.GetObject("antivirusTransportProcessor");
                var result = processor.Process(StoreMessage(factory, new AntivirusTransportMessage { Subject = "Invoice", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" }));

                // Without a licence the scanner's engine refuses its licensed initialization: the
                // scanner answers, and the message gets the error action.
                Assert.True(result.Failed);
                Assert.Single(ChildProcesses("Antivirus.OutprocScanner.exe"));

                var antispamProcessor = (IAntispamMessageProcessor) factory.ServiceContainer.GetObject("antispamMessageProcessor");
                var antispamResult = antispamProcessor.Process(StoreMessage(factory, new AntispamMessage { Subject = "test", From = "a@example.com", AllRecipientEmailAddresses = "b@example.com" }));

                Assert.False(antispamResult.Failed);
                Assert.Single(ChildProcesses("Antispam.OutprocScanner.exe"));

                // A settings change saved in the watchdog reaches the running scanner through its
                // relay before Save returns: the engine's component at maximum logging changes the
                // engine's log level, and the scanner reloads the engine's database.
                var reloads = Reloads();
                var enabled = (ILoggerSettings) configManager.Load(typeof(ILoggerSettings));
                enabled.MaximumLoggingEnabledComponents.Add("AntispamEngine");
                configManager.Save(enabled);
                Assert.True(Reloads() > reloads);
                scannerProcessIds = ChildProcesses("OutprocScanner.exe");
            }
            finally
            {
                configManager.Save(loggerSettings);
                ServiceStartTests.StopService(factory);
            }

            Assert.All(scannerProcessIds, processId => Assert.True(WaitUntilEnded(processId)));
        }

        private static MessageContext StoreMessage<TMessage>(ServiceProviderFactory factory, TMessage message) where TMessage : class
        {
            var store = (IObjectStore) factory.ServiceContainer.GetObject("objectStore");
            Guid contentId;
            using (var storeObject = store.CreateObject())
            {
                var body = Encoding.ASCII.GetBytes("Subject: Invoice\r\n\r\n" + Eicar);
                uint written;
                storeObject.Write(body, (uint) body.Length, out written);
                storeObject.MakePersistent();
                contentId = storeObject.Id;
            }
            return new MessageContext { ContentId = contentId, Properties = new MessagePropertySet(message, new RunTimeGenerationXmlSerializerProvider()) };
        }

        /// <summary>
        /// The processes this test host started from the given program (Linux: /proc).
        /// </summary>
        internal static int[] ChildProcesses(string programName)
        {
            var self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(name => name.All(char.IsDigit)).Where(name =>
            {
                try
                {
                    return File.ReadAllText("/proc/" + name + "/stat").Split(')').Last().Split(' ')[2] == self
                           && File.ReadAllText("/proc/" + name + "/cmdline").Contains(programName);
                }
                catch (IOException)
                {
                    return false;
                }
            }).Select(int.Parse).ToArray();
        }

        /// <summary>
        /// The times the antispam scanner has logged a reload of its engine's database.
        /// </summary>
        private static int Reloads()
        {
            return ServiceStartTests.ReadLogs("AntispamEngine*.log").Sum(log => Regex.Matches(log, "Reloading KAS database").Count);
        }

        private static bool WaitUntilEnded(int processId)
        {
            return Enumerable.Range(0, 50).Any(attempt =>
            {
                try
                {
                    if (File.ReadAllText("/proc/" + processId + "/stat").Split(')').Last().Split(' ')[1] == "Z")
                    {
                        return true;
                    }
                }
                catch (IOException)
                {
                    // Ended and reaped.
                    return true;
                }
                Thread.Sleep(200);
                return false;
            });
        }

    }
}
