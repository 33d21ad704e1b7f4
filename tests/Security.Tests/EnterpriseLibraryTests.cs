using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Enterprise.Common.Logging;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using EnterpriseResources;
using Enterprise.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Xunit;

namespace Security.Tests
{
    public class EnterpriseLibraryTests
    {
        private static readonly SubsetTypeManager TypeManager = CreateTypeManager();

        private static SubsetTypeManager CreateTypeManager()
        {
            // Validator messages come from the default resource provider.
            new ResourceProviderApplier(new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture)).SetupResourceProvider();
            return new SubsetTypeManager();
        }

        [Fact]
        public void ConfigurableLogger_WritesEachComponentAtItsLevelFormatted()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Backup is a component with maximum logging; Kernel logs Information and above.
                var listener = new FlatFileTraceListener(new StreamWriter(path)) { Formatter = new TextFormatter("{timestamp} {severity} {category}: {message}") };
                using (var logger = new ConfigurableLogger(new[] { "Kernel", "Backup" }, new LoggerConfiguration { DefaultCategory = "Kernel", Autoflush = true },
                    new NothingDoingTraceListener(), listener, () => new NothingDoingTraceListener(), new SyncLoggerFactory(), "Kernel"))
                {
                    logger.Configuration = new LoggerSettings { MaximumLoggingEnabledComponents = new[] { "Backup" } };
                    ILogger log = logger;
                    log.Write("dropped", EventSeverity.Verbose, "Kernel", 1);
                    log.Write("details", EventSeverity.Verbose, "Backup", 2);
                    log.Write("warning", EventSeverity.Warning, "Kernel", 3);
                    log.Write("unknown", EventSeverity.Error, "Other", 4);
                }

                Match[] lines = File.ReadAllLines(path).Select(line => Regex.Match(line, @"^(.+) (\w+ \w+: \w+)$")).ToArray();
                Assert.Equal(new[] { "Verbose Backup: details", "Warning Kernel: warning" }, lines.Select(line => line.Groups[2].Value));
                Assert.All(lines, line => DateTime.Parse(line.Groups[1].Value, CultureInfo.CurrentCulture));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SubsetValidation_TakesTheAttributesOfTheSubsetInterfaceOnce()
        {
            // FileMask has its regex on IFileMask only; LicensingSubset repeats its interface's range.
            Assert.True(TypeManager.Validate(new FileMask { Item = "*.exe" }).IsValid);
            Assert.Equal("Item", TypeManager.Validate(new FileMask { Item = "a/b.exe" }).Single().Key);
            Assert.Equal("ExpirationDays", TypeManager.Validate(new LicensingSubset { ExpirationDays = 0 }).Single().Key);
        }

        [Fact]
        public void SubsetValidation_ChecksTheSourcePathOnlyWhenTheUserSpecifiesTheSource()
        {
            var settings = new UpdaterTaskSettings { UpdateSource = UpdateSourceUsagePolicy.Vendor, UserSpecifiedSource = "nowhere" };
            Assert.True(TypeManager.Validate(settings).IsValid);

            settings.UpdateSource = UpdateSourceUsagePolicy.UserSpecified;
            Assert.Equal("UserSpecifiedSource", TypeManager.Validate(settings).Single().Key);

            settings.UserSpecifiedSource = @"\\server\updates";
            Assert.True(TypeManager.Validate(settings).IsValid);
        }

        [Fact]
        public void SubsetValidation_ChecksTheScheduleAsAWhole()
        {
            var schedule = new PeriodicalScheduleSubset { PeriodType = PeriodType.Day, TimesPerPeriod = 49 };
            Assert.True(TypeManager.Validate(schedule).IsValid);

            schedule.TimesPerPeriod = 50;
            Assert.Null(TypeManager.Validate(schedule).Single().Key);
        }
    }
}
