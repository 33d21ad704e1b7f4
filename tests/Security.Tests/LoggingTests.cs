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
        private const string Category = "Kernel";
        private readonly TemporaryDirectory _folder = new TemporaryDirectory();

        public void Dispose()
        {
            _folder.Dispose();
        }

        [Fact]
        public void LogEntryReachesTheRollingFileThroughConfigurableLogger()
        {
            using (var listener = CreateProductLog(RollCondition.Daily, 100))
            using (var logger = CreateLogger(listener))
            {
                ((ILogger)logger).Write("Scanner started", EventSeverity.Information, Category, 1);
            }

            Assert.Contains("Scanner started", File.ReadAllText(Directory.GetFiles(_folder.Path).Single()));
        }

        [Fact]
        public void LogFileRollsWhenItPassesTheSizeLimit()
        {
            using (var listener = CreateProductLog(RollCondition.WhenSizeLimitReached, 1))
            using (var logger = CreateLogger(listener))
            {
                ((ILogger)logger).Write(new string('x', 1024 * 1024), EventSeverity.Information, Category, 1);
                ((ILogger)logger).Write("after the roll", EventSeverity.Information, Category, 1);
            }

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
                var values = new CustomEntitiesProvider(new DefaultEntitiesProvider(), new System.Collections.Generic.Dictionary<string, Func<string>> { { "DAYS", () => "7" } });
                new ProductLogNotifier(listener, TemplateTransformator.PercentTemplateTransformator, "Bases are %DAYS% days old")
                    .Notify(values);
            }

            Assert.Contains("Bases are 7 days old", File.ReadAllText(Directory.GetFiles(_folder.Path).Single()));
        }

        private ConfigurableIntervalRollingFileTraceListener CreateProductLog(RollCondition rollCondition, int fileSizeLimitInMb)
        {
            var listener = new ConfigurableIntervalRollingFileTraceListener(CreateConfiguration(), new TextFormatter("{message}"), "header", new CurrentTimeProvider(), new PathInfoProvider());
            listener.Configuration = CreateSettings(rollCondition, fileSizeLimitInMb);
            return listener;
        }

        private ConfigurableLogger CreateLogger(ConfigurableIntervalRollingFileTraceListener listener)
        {
            var logger = new ConfigurableLogger(new[] { Category }, CreateConfiguration(), new NothingDoingTraceListener(), listener,
                () => new NothingDoingTraceListener(), new SyncLoggerFactory(), Category);
            logger.Configuration = listener.Configuration;
            return logger;
        }

        private LoggerConfiguration CreateConfiguration()
        {
            return new LoggerConfiguration { LogPath = _folder.Path, NamingPattern = "product", MatchPattern = "product*", LogExtension = ".log", Autoflush = true, FileCountLimit = 10, DefaultCategory = Category };
        }

        private static ILoggerSettings CreateSettings(RollCondition rollCondition, int fileSizeLimitInMb)
        {
            ILoggerSettings settings = new LoggerSettings { RollCondition = rollCondition, FileSizeLimitInMb = fileSizeLimitInMb, TotalFileSizeLimitInMb = 200 };
            settings.MaximumLoggingEnabledComponents = new ObservableList<string>();
            return settings;
        }
    }
}
