/*
 * Builds an antispam scanner and runs scans through it. The scanner, its configuration, bases,
 * object store and engine all live under a temporary folder. The constructor makes one scanner per
 * test through CreateScanner and keeps the same wrapper as both the scanner and its manager. Scan
 * first writes a message into the shared object store through Store, then scans it by id and
 * returns the engine's status. The test checks that when a database reload fails, scans still use
 * the database that was loaded before.
 */
using System;
using System.IO;
using System.Text;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.Loader;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.ObjectStore;
using Enterprise.Pelnelix.Interfaces;
using Enterprise.Pelnelix.Interop.Managed;
using Exchange.NativeComponents.ServiceLocator;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Exchange.Scanning.Antispam.Interop;
using Scanning.Antispam;
using Scanning.Antispam.Engine;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The antispam scanner (018) wired as the scanner process's container (011) wires it, over the
    /// engine stand-in.
    /// </summary>
    public class AntispamTests : IDisposable
    {
        /// <summary>
        /// The test expects the engine to report a body holding this text as Spam, while plain text
        /// such as "first" comes back Clean.
        /// </summary>
        internal const string Gtube = "XJS*C4JDBQADN1.NSBN3*2IDNEN*GTUBE-STANDARD-ANTI-UBE-TEST-EMAIL*C.34X";

        /// <summary>
        /// Holds the config, bases and store folders that CreateScanner lays out, and is released
        /// in Dispose.
        /// </summary>
        private readonly TemporaryDirectory _folder = new TemporaryDirectory();
        private readonly IObjectStore _objectStore;
        private readonly IAntispamScanner _scanner;
        private readonly IAntispamScannerManager _scannerManager;

        public AntispamTests()
        {
            // The store comes back through the out parameter so that Store writes into the same
            // store the scanner reads messages from.
            var wrapper = CreateScanner(_folder, out _objectStore);
            // One object backs both fields, so a reload through _scannerManager acts on the
            // scanner that Scan uses.
            _scanner = wrapper;
            _scannerManager = wrapper;
        }

        /// <summary>
        /// The scanner as the scanner process wires it, with its bases, store and settings under
        /// <paramref name="folder"/>.
        /// </summary>
        private static AntispamScannerLazyWrapper CreateScanner(TemporaryDirectory folder, out IObjectStore objectStore)
        {
            var logger = new EmptyComponentLogger();
            var typeManager = new SubsetTypeManager();
            var serializers = new XmlSubsetSerializerProvider(typeManager, new RunTimeGenerationXmlSerializerProvider());
            var codecs = new CryptographyCodecProvider(new TransparentCodec(), new TransparentCodec());
            // The only storage factory is file storage under "config", so every subset this
            // manager loads or saves goes there.
            var storageFactory = new SubsetStorageFactory(new ISubsetStorageFactory[]
                {
                    new FileStorageFactory(Path.Combine(folder.Path, "config"),
                        new SerializableConfigurationStorageFactoryParameters(serializers, codecs, new EmptyConfigurationLogger()))
                });
            var notifier = new SubsetUpdatingNotifier();
            var configManager = new ConfigManager(logger, codecs, new SubsetInstantiator(storageFactory, typeManager), serializers,
                storageFactory, notifier, typeManager);

            string basesFolder = Path.Combine(folder.Path, "bases", "as", "bases");
            // This object is built only for what its constructor does and is not kept; the write
            // on the next line needs basesFolder to exist already.
            new AntispamEngineStartPreconditionController(basesFolder, Path.Combine(folder.Path, "bases", "as", "profile"));
            // This is the database file that the parameters below name; the test deletes it so
            // that a later reload fails.
            File.WriteAllText(Path.Combine(basesFolder, "db.fs"), "antispam database");

            // The installation identifier and the client settings are loaded from the
            // configuration manager built above.
            var locator = new RenviliaPelnelixServiceLocator(new PelnelixTracerAdapter(logger),
                new PelnelixEnvironment(basesFolder, logger, configManager.Load<IInstallationIdentitySubset>().InstallationIdentifier),
                new EsmConfiguration(Path.Combine(folder.Path, "esmgr.dll")) { ProductFolder = folder.Path },
                new CytazoClientSettingsAdapter(configManager.Load<ICytazoClientSettingsSubset>()));
            var engine = new SynchronizedAntispamEngine(
                new KasEngine(locator, new HeapPelnelixAllocatorFactory(), folder.Path, Path.Combine(folder.Path, "as", "service_dir")));
            // Each call gets a fresh namespace id and a store folder under this test's directory.
            objectStore = new ObjectStoreFactory().CreateObjectStore(
                new ObjectStoreSettings { NamespaceId = Guid.NewGuid(), StoreFolder = Path.Combine(folder.Path, "store") });
            var jobExecuter = new ThreadPooledJobExecuter();
            // The same jobExecuter serves both the timeout executer and the session-pool
            // parameters.
            var parameters = new AntispamScannerParameters(objectStore, engine, logger, new TimeoutingExecuter(jobExecuter, logger),
                Path.Combine(basesFolder, "db.fs"), basesFolder, 1, new Version(1, 0),
                new KasDatabaseWithSessionPoolParameters(notifier, typeManager, configManager, logger, jobExecuter, 12));
            // The AntispamScanner is built on the first access to Value, so construction errors
            // surface at the first scan rather than in the test constructor; Lazy's default mode
            // builds only one instance.
            var scanner = new Lazy<AntispamScanner>(() => new AntispamScanner(parameters));
            return new AntispamScannerLazyWrapper(() => scanner.Value);
        }

        public void Dispose()
        {
            _folder.Dispose();
        }

        private KasStatus Scan(string body)
        {
            var id = Store(_objectStore, body);
            // No filtration options are given, and the timeout is 30 seconds.
            var settings = new AntispamScanSettings { FiltrationOptions = new FilterOption[0], Timeout = TimeSpan.FromSeconds(30) };
            return _scanner.Scan(id, new Envelope("127.0.0.1", null, "example.com", "a@example.com", new[] { "b@example.com" }), settings)
                .EngineResult.Status;
        }

        /// <summary>
        /// Exchange's part: the message content put into the object store, as the interceptor does.
        /// </summary>
        internal static Guid Store(IObjectStore objectStore, string body)
        {
            // The message is two header lines, a blank line, the body and a closing CRLF; for
            // "first" that is 21 + 15 + 2 + 5 + 2 = 45 ASCII bytes.
            var message = Encoding.ASCII.GetBytes("From: a@example.com\r\nSubject: test\r\n\r\n" + body + "\r\n");
            using (var stored = objectStore.CreateObject())
            {
                stored.Write(message, (uint)message.Length, IntPtr.Zero);
                // The object is made persistent before its Id is read and before it is disposed at
                // the end of the using block.
                stored.MakePersistent();
                return stored.Id;
            }
        }

        [Fact]
        public void FailedReloadKeepsTheLoadedDatabase()
        {
            // The first scan creates the scanner lazily while db.fs still exists, so a database is
            // loaded.
            Assert.Equal(KasStatus.Clean, Scan("first"));
            File.Delete(Path.Combine(_folder.Path, "bases", "as", "bases", "db.fs"));

            // With the file gone, the reload throws KasException.
            Assert.Throws<KasException>(() => _scannerManager.ReloadDataBase());
            // A Spam verdict after the failed reload shows the database loaded earlier is still in
            // use.
            Assert.Equal(KasStatus.Spam, Scan(Gtube));
        }
    }
}
