/*
 * Drives the antivirus engine in two ways. The facade is built in the constructor over an object
 * provider whose factory creates the engine without licensing and whose native calls go through a
 * logging wrapper. Other tests create engines straight from that factory. Each instance works in
 * its own temporary folder, whose Bases subfolder starts empty and gets a base file only where a
 * test writes one. Dispose disposes the facade and then deletes the folder.
 */
using System;
using System.IO;
using System.Text;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Scanning.Antivirus;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;
using Updater.BusinessRules.SecurityForExchange;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The antivirus engine facade (023 over 032/055) wired as the antivirus scanner process wires
    /// it, with the native engine stand-in (stubs/native/kave8.c) behind NativeAntivirus. The
    /// product initializes the engine with licensing, which the engine refuses here; scanning is
    /// tried behind that check, through the engine's initialization without licensing.
    /// </summary>
    [Collection("Native antivirus engine")]
    public sealed class AntivirusEngineTests : IDisposable
    {
        /// <summary>
        /// A new folder name per instance, "av-" followed by 32 hex digits, so instances do not
        /// share bases or temporary files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "av-" + Guid.NewGuid().ToString("N"));
        private readonly string _bases;
        private readonly AntivirusEngineFacade _facade;

        public AntivirusEngineTests()
        {
            // Created empty. A test that wants the engine to start with bases writes a file into
            // it first.
            _bases = Directory.CreateDirectory(Path.Combine(_folder, "Bases")).FullName;

            var logger = new EmptyComponentLogger();
            var configuration = new AntivirusEngineConfiguration
            {
                DatabasePath = _bases,
                TempPath = Path.Combine(_folder, "tmp"),
                ThreadCount = 5,
                QueueLength = 1000,
                EngineType = AntivirusEngineType.Antivirus,
                FirstBytesBufferSize = 1024,
                ConcedeResourcesCpuLoadLevel = 100,
                ProgressEventsEnabled = true,
                MaxDepth = 5,
                AutomaticReloadEnabled = true,
            };
            // Only the facade's engine gets the CallbackLoggingNativeAntivirus wrapper, at verbose
            // severity; the engines the tests create directly get the bare NativeAntivirus.
            var nativeAntivirus = new CallbackLoggingNativeAntivirus(new NativeAntivirus(), logger) { EventSeverity = EventSeverity.Verbose };
            _facade = new AntivirusEngineFacade(
                new AntivirusEngineObjectProvider(new UnlicensedAntivirusEngineFactory(nativeAntivirus), configuration),
                new SynchronizingGuard(),
                new NothingDoingDatabaseChecker(),
                logger);
        }

        public void Dispose()
        {
            // The engine was given the bases and temporary paths inside _folder, so the facade is
            // disposed before the folder is deleted with everything in it.
            _facade.Dispose();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void WithoutBasesTheFacadeFallsBackUntilBasesAreReloaded()
        {
            // With an empty Bases folder the facade is not in normal mode, and a scan through it
            // throws AntivirusEngineException. After a base file is written and Reload is called,
            // the facade reports normal mode and plain text scans clean.
            Assert.False(_facade.IsInNormalMode);
            Assert.Throws<AntivirusEngineException>(() => Scan("Hello"));

            File.WriteAllText(Path.Combine(_bases, "av.base"), "bases");
            _facade.Reload();

            Assert.True(_facade.IsInNormalMode);
            Assert.Equal(AntivirusScanResult.Clean, Scan("Hello").EngineResult);
        }

        [Fact]
        public void AStreamSentAsItsLastChunkOnlyReportsToItsOwnTask()
        {
            File.WriteAllText(Path.Combine(_bases, "av.base"), "bases");
            // Created straight from the factory, bypassing the facade, so the two chunk tasks
            // below share one engine.
            using (var engine = new UnlicensedAntivirusEngineFactory(new NativeAntivirus()).CreateInprocEngine(_bases, Path.Combine(_folder, "tmp"), 5, 1000, AntivirusEngineType.Antivirus))
            {
                // The two tasks are fed interleaved. First, other gets its opening chunk. Then
                // whole is finished with a single FeedLast of infected content. Last, other is
                // finished with clean text. The counters check that the detection reaches only
                // whole's handler, and that other reports exactly one clean object.
                var other = engine.CreateScanChunksTask(0, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed);
                var whole = engine.CreateScanChunksTask(0, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed);
                int otherDetected = 0, otherClean = 0, wholeDetected = 0;
                other.ThreatDetected += (sender, e) => otherDetected++;
                other.ObjectFoundToBeClean += (sender, e) => otherClean++;
                whole.ThreatDetected += (sender, e) => wholeDetected++;

                other.Feed(Encoding.ASCII.GetBytes("Hello, "));
                Assert.Equal(ScanResult.Infected, whole.FeedLast(Encoding.ASCII.GetBytes(@"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*")));
                Assert.Equal(ScanResult.Clean, other.FeedLast(Encoding.ASCII.GetBytes("world")));

                Assert.Equal(1, wholeDetected);
                Assert.Equal(0, otherDetected);
                Assert.Equal(1, otherClean);
            }
        }

        [Fact]
        public void ABackgroundScanReportsToItsOwnTaskAndEnds()
        {
            File.WriteAllText(Path.Combine(_bases, "av.base"), "bases");
            string clean = Path.Combine(_folder, "clean.txt"), infected = Path.Combine(_folder, "eicar.txt");
            File.WriteAllText(clean, "Hello");
            File.WriteAllText(infected, @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");
            // The clean file is scanned synchronously. The infected one is scanned through
            // BeginScan with no callback, and its wait handle must be signalled within 10 seconds.
            // EndScan then gives the result, and only after that is the detection count read.
            using (var engine = new UnlicensedAntivirusEngineFactory(new NativeAntivirus()).CreateInprocEngine(_bases, Path.Combine(_folder, "tmp"), 5, 1000, AntivirusEngineType.Antivirus))
            {
                Assert.Equal(ScanResult.Clean, engine.CreateScanFileTask(clean, 0, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed).Scan());
                var task = engine.CreateScanFileTask(infected, 0, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed);
                int detected = 0;
                task.ThreatDetected += (sender, e) => detected++;

                var asyncResult = task.BeginScan(null);

                Assert.True(asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(ScanResult.Infected, task.EndScan(asyncResult));
                Assert.Equal(1, detected);
            }
        }

        private AntivirusCumulativeScanResult Scan(string content)
        {
            // The text is wrapped as a COM stream for the facade's task.
            // AntivirusScanningTaskScanner runs the task and returns the combined result, whose
            // EngineResult the callers compare.
            var stream = new StreamToComStreamAdapter(new MemoryStream(Encoding.ASCII.GetBytes(content)));
            var task = _facade.CreateScanTask(stream, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed);
            return new AntivirusScanningTaskScanner().Scan(task);
        }
    }

    /// <summary>
    /// Creates the engine through its own initialization without licensing (032's AntivirusEngine
    /// constructor without a licensing folder and mode), as AntivirusEngineFactory does otherwise.
    /// </summary>
    internal sealed class UnlicensedAntivirusEngineFactory : IAntivirusEngineFactory
    {
        /// <summary>
        /// Passed unchanged to every engine this factory creates.
        /// </summary>
        private readonly INativeAntivirus _nativeAntivirus;

        public UnlicensedAntivirusEngineFactory(INativeAntivirus nativeAntivirus)
        {
            _nativeAntivirus = nativeAntivirus;
        }

        public IAntivirusEngine CreateInprocEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineKind)
        {
            // The engine class is internal to its assembly; its public constructor is called as
            // the factory calls the licensed one.
            var engineType = typeof(AntivirusEngineFactory).Assembly.GetType("Scanning.Antivirus.Engine.AntivirusEngine", true);
            // With true as its second argument, GetType throws when the type is missing instead of
            // returning null. The arguments follow the engine constructor's order, which puts
            // tempPath before databasePath, the reverse of this method's parameters.
            // EnumMapper.ReverseMap converts the engine kind from AntivirusEngineType to
            // ScannerHostAndEngineType.
            return (IAntivirusEngine) Activator.CreateInstance(engineType, _nativeAntivirus, tempPath, databasePath, EnumMapper.ReverseMap<AntivirusEngineType, ScannerHostAndEngineType>(engineKind), 0, threadCount, queueLength);
        }

        /// <summary>
        /// Only in-process engines can be created; out-of-process and service engines throw
        /// NotSupportedException.
        /// </summary>
        public IAntivirusEngine CreateOutprocEngine(string databasePath, string tempPath, int threadCount, int scannersCount, int queueLength, AntivirusEngineType engineType)
        {
            throw new NotSupportedException();
        }

        public IAntivirusEngine CreateServiceEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineType)
        {
            throw new NotSupportedException();
        }
    }
}
