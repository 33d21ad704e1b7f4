/*
 * Checks the product log through real files in a temporary folder. A rolling file trace listener
 * writes the files, and a ConfigurableLogger filters entries by component and severity before they
 * reach the listener. A product-log notifier fills a percent-delimited template and writes the
 * result. Each test builds the listener, then the logger over it, and reads the files only after
 * both using blocks have ended. The folder is deleted per test in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Logging;
using Enterprise.Logging.TraceListeners;
using Enterprise.Notifications.Notifiers;
using Enterprise.Notifications.Providers;
using Enterprise.Notifications.Transformation;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Enterprise.Common.Utilities;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The product log: ConfigurableLogger over the rolling file listener, and notifications written to it.
    /// </summary>
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// Kernel is both the logger's default category and the first component handed to every
        /// logger made by CreateLogger.
        /// </summary>
        private const string Category = "Kernel";
        private readonly TemporaryDirectory _folder = new TemporaryDirectory();

        public void Dispose()
        {
            _folder.Dispose();
        }

        [Fact]
        public void EachComponentIsLoggedAtItsLevelAndAnUnknownOneNotAtAll()
        {
            // Backup is a component with maximum logging; Kernel logs Information and above.
            using (var listener = CreateProductLog(RollCondition.Daily, 100))
            {
                // The listener's settings object is the one the logger is given below, so adding
                // Backup here lets Backup's Verbose entries through.
                listener.Configuration.MaximumLoggingEnabledComponents.Add("Backup");
                using (var configurableLogger = CreateLogger(listener, "Backup"))
                {
                    ILogger logger = configurableLogger;
                    // Worked case: Kernel at Verbose is below Information and dropped; Backup at
                    // Verbose passes because of maximum logging; Kernel at Warning passes; Other
                    // is not a known component and is dropped even at Error.
                    logger.Write("dropped", EventSeverity.Verbose, Category, 1);
                    logger.Write("details", EventSeverity.Verbose, "Backup", 2);
                    logger.Write("warning", EventSeverity.Warning, Category, 3);
                    logger.Write("unknown", EventSeverity.Error, "Other", 4);
                }
            }

            // Single() also requires that a daily-rolled log made exactly one file.
            var log = File.ReadAllText(Directory.GetFiles(_folder.Path).Single());
            Assert.Contains("details", log);
            Assert.Contains("warning", log);
            Assert.DoesNotContain("dropped", log);
            Assert.DoesNotContain("unknown", log);
        }

        [Fact]
        public void LogFileRollsWhenItPassesTheSizeLimit()
        {
            // A 1 MB file limit and a first entry of 1024 × 1024 characters make the second entry
            // start a new file, so "after the roll" must be only in product[1].log.
            using (var listener = CreateProductLog(RollCondition.WhenSizeLimitReached, 1))
            using (var logger = CreateLogger(listener))
            {
                ((ILogger)logger).Write(new string('x', 1024 * 1024), EventSeverity.Information, Category, 1);
                ((ILogger)logger).Write("after the roll", EventSeverity.Information, Category, 1);
            }

            // Sorted by name, so the base file is checked first and the rolled file second.
            var files = Directory.GetFiles(_folder.Path).OrderBy(file => file).ToArray();
            Assert.Equal(new[] { "product.log", "product[1].log" }, files.Select(Path.GetFileName));
            Assert.Contains("after the roll", File.ReadAllText(files[1]));
            Assert.DoesNotContain("after the roll", File.ReadAllText(files[0]));
        }

        [Fact]
        public void NotificationTemplateIsFilledAndWrittenToTheProductLog()
        {
            using (var listener = CreateProductLog(RollCondition.Daily, 100))
            {
                // CustomEntitiesProvider adds DAYS on top of the default entities, and the
                // template's %DAYS% becomes "7", which gives "Bases are 7 days old".
                var values = new CustomEntitiesProvider(new DefaultEntitiesProvider(), new System.Collections.Generic.Dictionary<string, Func<string>> { { "DAYS", () => "7" } });
                new ProductLogNotifier(listener, TemplateTransformator.PercentTemplateTransformator, "Bases are %DAYS% days old")
                    .Notify(values);
            }

            Assert.Contains("Bases are 7 days old", File.ReadAllText(Directory.GetFiles(_folder.Path).Single()));
        }

        private ConfigurableIntervalRollingFileTraceListener CreateProductLog(RollCondition rollCondition, int fileSizeLimitInMb)
        {
            // The "{message}" formatter writes only the message text, so the checks can match
            // plain substrings.
            var listener = new ConfigurableIntervalRollingFileTraceListener(CreateConfiguration(), new TextFormatter("{message}"), "header", new CurrentTimeProvider(), new PathInfoProvider());
            // The roll condition and per-file size come from these settings, while the folder,
            // file name and file count come from CreateConfiguration.
            listener.Configuration = CreateSettings(rollCondition, fileSizeLimitInMb);
            return listener;
        }

        private ConfigurableLogger CreateLogger(ConfigurableIntervalRollingFileTraceListener listener, params string[] otherComponents)
        {
            // The components the logger knows are Kernel plus the names given; an entry in any
            // other category, like "Other" in the first test, is not written.
            var logger = new ConfigurableLogger(new[] { Category }.Concat(otherComponents).ToArray(), CreateConfiguration(), new NothingDoingTraceListener(), listener,
                () => new NothingDoingTraceListener(), new SyncLoggerFactory(), Category);
            // The logger shares the listener's settings object, so components added to
            // MaximumLoggingEnabledComponents through either one apply to both.
            logger.Configuration = listener.Configuration;
            return logger;
        }

        private LoggerConfiguration CreateConfiguration()
        {
            // NamingPattern and LogExtension give the base file name product.log that the roll
            // test expects.
            return new LoggerConfiguration { LogPath = _folder.Path, NamingPattern = "product", MatchPattern = "product*", LogExtension = ".log", Autoflush = true, FileCountLimit = 10, DefaultCategory = Category };
        }

        private static ILoggerSettings CreateSettings(RollCondition rollCondition, int fileSizeLimitInMb)
        {
            ILoggerSettings settings = new LoggerSettings { RollCondition = rollCondition, FileSizeLimitInMb = fileSizeLimitInMb, TotalFileSizeLimitInMb = 200 };
            // A fresh list per settings object, so no components have maximum logging until a test
            // adds one.
            settings.MaximumLoggingEnabledComponents = new ObservableList<string>();
            return settings;
        }
    }
}
