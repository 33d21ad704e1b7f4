/*
 * Maps logger settings to an engine log level and applies that level only when it changes. Each
 * assignment to LoggerSettings picks Mask when the configured category id is listed among the
 * maximum-logging components, and Error otherwise. If the level differs from the last one applied,
 * the setter pushes it to the engine and runs the bases smoke test. It reloads the scanner
 * database only when that test returns true, and then logs the applied level.
 */
using System;
using Common.Logging;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Logging;
using Exchange.Scanning.Antispam.Interfaces;
using Updater.BusinessRules.Managers;
using Updater.BusinessRules.UpdaterTransactions;

namespace Exchange.Scanning.Antispam
{
    public class AntispamEngineLoggingSwitcher
    {
        private readonly IKasEngine _kasEngine;
        /// <summary>
        /// Invoked only when a reload is needed, so no scanner manager is resolved while the
        /// switcher is built.
        /// </summary>
        private readonly Func<IAntispamScannerManager> _scannerManager;
        private readonly string _loggingCategoryId;
        private readonly IBasesSmokeTester _basesSmokeTester;
        private readonly IObjectLogger<AntispamEngineLoggingSwitcherEvents> _logger;
        private ILoggerSettings _loggerSettings;
        /// <summary>
        /// Starts as null, and null never equals a LogLevel value, so the first settings assigned
        /// always apply a level.
        /// </summary>
        private LogLevel? _previousLogLevel;

        public AntispamEngineLoggingSwitcher(IKasEngine kasEngine,
                                             Func<IAntispamScannerManager> scannerManager,
                                             IBasesSmokeTester basesSmokeTester,
                                             string loggingCategoryId,
                                             IObjectLogger<AntispamEngineLoggingSwitcherEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(kasEngine,
                                             scannerManager,
                                             basesSmokeTester,
                                             loggingCategoryId,
                                             logger);

            _kasEngine = kasEngine;
            _scannerManager = scannerManager;
            _loggingCategoryId = loggingCategoryId;
            _logger = logger;
            _basesSmokeTester = basesSmokeTester;
        }

        public ILoggerSettings LoggerSettings
        {
            get
            {
                return _loggerSettings;
            }

            set
            {
                AdvancedGuard.CheckValuesNotNull(value);

                // Stored before the level comparison, so the getter returns the latest settings
                // even when the level does not change.
                _loggerSettings = value;
                // Example: if the category id is in the list, the level is Mask; if it is absent,
                // the level is Error.
                var logLevel = value.MaximumLoggingEnabledComponents.Contains(_loggingCategoryId) ? LogLevel.Mask : LogLevel.Error;
                // Repeating the current level returns early, so the engine is not reset and the
                // database is not reloaded when other settings change.
                if (_previousLogLevel == logLevel)
                {
                    return;
                }

                _previousLogLevel = logLevel;
                _kasEngine.SetLogLevel(logLevel);
                // When the smoke test returns false, the new level stays set on the engine without
                // a reload, and the event below is still logged.
                if (_basesSmokeTester.PerformBasesSmokeTest())
                {
                    _scannerManager().ReloadDataBase();
                }

                _logger.Write(AntispamEngineLoggingSwitcherEvents.NewAntispamEngineLoggingSettingsApplied, logLevel);
            }
        }
    }
}
