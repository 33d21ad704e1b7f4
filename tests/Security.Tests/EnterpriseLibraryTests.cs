using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using EnterpriseResources;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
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
        public void LogWriter_WritesEntriesOfTheCategorySourceAndLevel_FormattedToTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Wired the way ConfigurableLogger wires its writer: one source per category, no
                // all-events source, empty not-processed and errors sources.
                var listener = new FlatFileTraceListener(new StreamWriter(path))
                {
                    Formatter = new TextFormatter("{timestamp} {severity} {category}: {message}")
                };
                var sources = new Dictionary<string, LogSource>
                {
                    { "Kernel", new LogSource("Kernel", new List<TraceListener> { listener }, SourceLevels.Information, true) }
                };
                var entry = new LogEntry("Scan started", "Kernel", 1, 5, TraceEventType.Warning, string.Empty, null);
                using (var writer = new LogWriter(new ILogFilter[0], sources, null, new LogSource(null), new LogSource(null), "Kernel", false, true))
                {
                    writer.Write(entry);
                    writer.Write(new LogEntry("below the source level", "Kernel", 1, 6, TraceEventType.Verbose, string.Empty, null));
                    writer.Write(new LogEntry("no source for this category", "Backup", 1, 7, TraceEventType.Error, string.Empty, null));
                }

                Assert.Equal(
                    new[] { entry.TimeStamp.ToString(CultureInfo.CurrentCulture) + " Warning Kernel: Scan started" },
                    File.ReadAllLines(path));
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
