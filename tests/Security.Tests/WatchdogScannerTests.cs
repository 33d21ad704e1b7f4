using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using BusinessRules.Antispam;
using Common;
using Enterprise.Common.Helpers;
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
    /// and reached over the link, and ended when the service stops.
    /// </summary>
    [Collection("Native antivirus engine")]
    public class WatchdogScannerTests
    {
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        /// <summary>
        /// One start of the service serves both cases: Mono keeps the performance counter categories
        /// the processors create in a small per-process area, which a second start of the antispam
        /// feature in the same test process does not leave room for.
        /// </summary>
        [Fact]
        public void ScannerProcessesScanTheMessagesTakeSettingsChangesAndEndWithTheService()
        {
            CreateBases(Path.Combine("bases", "av", "Bases"), "av.base");
            CreateBases(Path.Combine("bases", "as", "bases"), "db.fs");
            var factory = StartService();
            int[] scannerProcessIds;
            ILoggerSettings loggerSettings = null;
            var configManager = (IConfigurationManager) factory.ServiceContainer.GetObject("configManager");
            try
            {
                var processor = (IAntivirusTransportProcessor) factory.ServiceContainer.GetObject("antivirusTransportProcessor");
                var result = processor.Process(StoreMessage(factory, new AntivirusTransportMessage { Subject = "Invoice", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" }));

                Assert.False(result.Failed);
                var antivirusScannerProcessId = Assert.Single(ChildProcesses("Antivirus.OutprocScanner.exe"));

                // The scanner logs each scanned object at the verbose level, which its logger
                // settings (loaded from the watchdog) leave out until the component is enabled.
                loggerSettings = (ILoggerSettings) configManager.Load(typeof(ILoggerSettings));
                var enabled = (ILoggerSettings) configManager.Load(typeof(ILoggerSettings));
                enabled.MaximumLoggingEnabledComponents.Add("AntivirusScanner");
                configManager.Save(enabled);

                Assert.True(Enumerable.Range(0, 20).Any(attempt =>
                {
                    var context = StoreMessage(factory, new AntivirusTransportMessage { Subject = "Report", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" });
                    processor.Process(context);
                    if (ScannerLog("AntivirusScanner").Contains(context.ContentId.ToString()))
                    {
                        return true;
                    }
                    Thread.Sleep(500);
                    return false;
                }));
                Assert.Equal(antivirusScannerProcessId, Assert.Single(ChildProcesses("Antivirus.OutprocScanner.exe")));

                var antispamProcessor = (IAntispamMessageProcessor) factory.ServiceContainer.GetObject("antispamMessageProcessor");
                var antispamResult = antispamProcessor.Process(StoreMessage(factory, new AntispamMessage { Subject = "test", From = "a@example.com", AllRecipientEmailAddresses = "b@example.com" }));

                Assert.False(antispamResult.Failed);
                Assert.Single(ChildProcesses("Antispam.OutprocScanner.exe"));
                scannerProcessIds = ChildProcesses("OutprocScanner.exe");
            }
            finally
            {
                if (loggerSettings != null)
                {
                    configManager.Save(loggerSettings);
                }
                StopService(factory);
            }

            Assert.All(scannerProcessIds, processId => Assert.True(WaitUntilEnded(processId)));
        }

        /// <summary>
        /// ServiceProviderFactory allows one instance per process; the classes of this collection
        /// run one after another, and each start here is the only one while it runs.
        /// </summary>
        private static ServiceProviderFactory StartService()
        {
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
            var factory = ServiceProviderFactory.CreateProviderFactoryInstance("Watchdog3.xml, welbebex", Service.ClrBugWalkaround.DoWalkaround,
                ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance("Kernel"),
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext());
            factory.Startup(new ServiceBase());
            return factory;
        }

        private static void StopService(ServiceProviderFactory factory)
        {
            factory.Cleanup();
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
        }

        /// <summary>
        /// The bases an update would have put in the product's data folder.
        /// </summary>
        private static void CreateBases(string folder, string fileName)
        {
            var basesFolder = Directory.CreateDirectory(Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", folder)).FullName;
            File.WriteAllText(Path.Combine(basesFolder, fileName), "bases");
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
        private static int[] ChildProcesses(string programName)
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

        private static bool WaitUntilEnded(int processId)
        {
            return Enumerable.Range(0, 50).Any(attempt =>
            {
                if (!File.Exists("/proc/" + processId + "/cmdline") || File.ReadAllText("/proc/" + processId + "/stat").Split(')').Last().Split(' ')[1] == "Z")
                {
                    return true;
                }
                Thread.Sleep(200);
                return false;
            });
        }

        private static string ScannerLog(string componentName)
        {
            var logs = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "logs");
            return string.Concat(Directory.GetFiles(logs, componentName + "*.log").Select(file =>
            {
                using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return reader.ReadToEnd();
                }
            }));
        }
    }
}
