using System;
using System.IO;
using System.Text;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The antivirus engine (032 over 055) as the scanner process wires it, with the native engine
    /// stand-in (stubs/native/kave8.c) behind NativeAntivirus.
    /// </summary>
    public sealed class AntivirusEngineTests : IDisposable
    {
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "av-" + Guid.NewGuid().ToString("N"));
        private readonly string _bases;

        public AntivirusEngineTests()
        {
            _bases = Directory.CreateDirectory(Path.Combine(_folder, "Bases")).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void CleanDataPassesAndTheEicarStringIsFound()
        {
            File.WriteAllText(Path.Combine(_bases, "av.base"), "bases");

            using (var engine = CreateEngine())
            {
                Assert.Equal(ScanResult.Clean, Scan(engine, "Hello, this is a clean message.", out var cleanThreat));
                Assert.Null(cleanThreat);

                Assert.Equal(ScanResult.Infected, Scan(engine, "Attachment:\r\n" + Eicar + "\r\n", out var threat));
                Assert.Equal("EICAR-Test-File", threat);
            }
        }

        [Fact]
        public void EngineWithoutBasesIsRefused()
        {
            Assert.Throws<InvalidBasesException>(() => CreateEngine());
        }

        private IAntivirusEngine CreateEngine()
        {
            return new AntivirusEngineFactory(new NativeAntivirus())
                .CreateInprocEngine(_bases, Path.Combine(_folder, "tmp"), 5, 1000, AntivirusEngineType.Antivirus);
        }

        private static ScanResult Scan(IAntivirusScanner engine, string content, out string threat)
        {
            var stream = new StreamToComStreamAdapter(new MemoryStream(Encoding.ASCII.GetBytes(content)));
            var task = engine.CreateScanComStreamTask(stream, 1, TimeSpan.FromSeconds(30), CleaningMode.Skip, ScanningMode.Packed);
            string detected = null;
            task.ThreatDetected += (sender, e) => detected = e.ThreatName;
            var result = task.Scan();
            threat = detected;
            return result;
        }
    }
}
