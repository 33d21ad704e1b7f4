/*
 * Builds a configured in-process antivirus engine on every request: GetObject first makes sure the
 * temp folder exists, then has the factory create an engine from the configuration's paths, thread
 * count, queue length and engine type, and copies the remaining settings onto it. The
 * configuration object is kept by reference, so later changes to it affect engines created
 * afterwards.
 */
using System.IO;
using Enterprise.Common;
using Scanning.Antivirus.Engine;

namespace Enterprise.Scanning.Antivirus
{
    /// <summary>
    /// Provides an <see cref="IAntivirusEngine"/> object.
    /// </summary>
    public sealed class AntivirusEngineObjectProvider : IObjectProvider<IAntivirusEngine>
    {
        private readonly IAntivirusEngineFactory _factory;
        private readonly AntivirusEngineConfiguration _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusEngineObjectProvider" /> class.
        /// </summary>
        /// <param name="factory">The factory.</param>
        /// <param name="configuration">The configuration.</param>
        public AntivirusEngineObjectProvider(IAntivirusEngineFactory factory, AntivirusEngineConfiguration configuration)
        {
            AdvancedGuard.CheckValuesNotNull(new { factory, configuration });

            _factory = factory;
            _configuration = configuration;
        }

        /// <summary>
        /// Gets a new object instance.
        /// </summary>
        /// <returns>
        /// A new object instance.
        /// </returns>
        public IAntivirusEngine GetObject()
        {
            // The temp folder must exist before the engine is created with that path;
            // Directory.CreateDirectory does nothing if the folder already exists.
            EnsureExistenceOfAllFoldersRequiredByEngine();

            var result = _factory.CreateInprocEngine(_configuration.DatabasePath, _configuration.TempPath, _configuration.ThreadCount, _configuration.QueueLength, _configuration.EngineType);
            // The factory call takes only paths, counts and type, so these settings are set on the
            // returned engine.
            result.AutomaticReloadEnabled = _configuration.AutomaticReloadEnabled;
            result.ProgressEventsEnabled = _configuration.ProgressEventsEnabled;
            result.FirstBytesBufferSize = _configuration.FirstBytesBufferSize;
            result.MaxDepth = _configuration.MaxDepth;
            result.ConcedeResourcesCpuLoadLevel = _configuration.ConcedeResourcesCpuLoadLevel;

            return result;
        }

        private void EnsureExistenceOfAllFoldersRequiredByEngine()
        {
            Directory.CreateDirectory(_configuration.TempPath);
        }
    }
}
